/*
 * Reloads the "Main" scene and zeroes the static score for a new run.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class playagain : MonoBehaviour
{
    public void playagainn()
    {
        SceneManager.LoadScene("Main");
        Score.scorevalue = 0;
    }
}
