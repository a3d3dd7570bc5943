/*
 * Swaps which of two assigned objects is active on every collision: touching a "point"-tagged
 * object hides the first and shows the second, and any other contact reverses that.
 */
using System;
using UnityEngine;

public class Disable : MonoBehaviour
{
    public GameObject objecttodisable;
    public GameObject odjecttoactive;
    public static bool disabled = false;
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag.Equals("point"))
        {
            objecttodisable.SetActive(false);
            odjecttoactive.SetActive(true);
        }
        else
        {
            objecttodisable.SetActive(true);
            odjecttoactive.SetActive(false);
        }
    }
}
