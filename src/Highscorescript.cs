/*
 * Shows the static highscorevalue on this object's Text, rewritten every frame so that changes
 * made by other scripts appear at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Highscorescript : MonoBehaviour
{
    public static int highscorevalue;
    public Text highscore;

    private void Start()
    {
        highscore = GetComponent<Text>();
    }
    private void Update()
    {
        highscore.text = string.Empty + highscorevalue;
    }

}
