using UnityEngine;
using UnityEngine.UI;

public class rareitemscore : MonoBehaviour
{
    public static int scorevalue;
    public Text score;

    private void Start()
    {
        score = GetComponent<Text>();
    }
    private void Update()
    {
        // Redraws the static rare item count every frame.
        score.text = string.Empty + scorevalue;
    }
}
