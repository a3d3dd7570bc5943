using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour
{
    public Text scoretext;
    public Text highscoretext;
    public float scorecount;
    public float highscorecount;

    /// <summary>
    /// Empty lifecycle methods; the fields are not used here.
    /// </summary>
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
