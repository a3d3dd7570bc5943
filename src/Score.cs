/*
 * Draws the static score on this object's Text every frame; other scripts raise it and reset it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public static int scorevalue;
    public Text score;

    private void Start()
    {
        score = GetComponent<Text>();
    }
    private void Update()
    {
        score.text = string.Empty + scorevalue;
    }




}
