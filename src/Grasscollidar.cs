/*
 * Loads the "lose" scene as soon as this object's collider touches anything tagged "grass".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Grasscollidar : MonoBehaviour
{
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag.Equals("grass"))
        {
            SceneManager.LoadScene("lose");
        }
    }
}
