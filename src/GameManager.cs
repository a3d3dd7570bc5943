/*
 * Ends a run by loading the "lose" scene and zeroing the static score.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public void Endgame()
    {
        SceneManager.LoadScene("lose");
        Score.scorevalue = 0;
    }
}
