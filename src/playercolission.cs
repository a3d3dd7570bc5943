/*
 * On contact with the player, adds a point, copies the score into the high-score display value,
 * stores it as HighScore if it beats the saved float, and removes this pickup.
 */
using UnityEngine;

public class playercolission : MonoBehaviour
{
    private void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag.Equals("Player"))
        {
            Score.scorevalue++;
            Highscorescript.highscorevalue = Score.scorevalue;
            if (PlayerPrefs.GetFloat("HighScore") < Score.scorevalue)
            {
                PlayerPrefs.SetFloat("HighScore", Highscorescript.highscorevalue);
            }
            Destroy(gameObject);
        }
    }
}
