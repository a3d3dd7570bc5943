/*
 * Pause-menu handlers that freeze or restore the time scale and keep the static gameispaused flag,
 * which DragDrop reads, in step.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class stopgame : MonoBehaviour
{
    public static bool gameispaused;
    public GameObject pausemenuui;

    public void pause()
    {
        pausemenuui.SetActive(true);
        Time.timeScale = 0;
        gameispaused = true;
    }
    public void resume()
    {

        pausemenuui.SetActive(false);

        Time.timeScale = 1f;
        gameispaused = false;
    }
   
    public void OnApplicationQuit()
    {
        Application.Quit();
    }
    public void main()
    {
        SceneManager.LoadScene("Menu");
        // The time scale carries over across scene loads, so it must be reset here to leave the
        // next scene running.
        Time.timeScale = 1f;
        gameispaused = false;

    }
}
