/*
 * Menu button handlers that switch scenes, quit, toggle all audio, and show the saved best score
 * on start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class gotogame : MonoBehaviour
{
    public Text highscoretext;
    
    private void Start()
    {
        // playercolission stores HighScore as a float; it reads 0 when unset and is truncated for
        // display, so 7.0 shows as "7".
        highscoretext.text = string.Empty + (int) PlayerPrefs.GetFloat("HighScore");
    }
    public void gotoscene()
    {
        SceneManager.LoadScene("Main");
    }
    public void OnApplicationQuit()
    {
        Application.Quit();
    }

    public void gotolobby()
    {
        SceneManager.LoadScene("menu");
    }
    public void gototoutrial()
    {
        SceneManager.LoadScene("Video");
    }
    public void mute()
    {
        AudioListener.pause = !AudioListener.pause;

    }

}
