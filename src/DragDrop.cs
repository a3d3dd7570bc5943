/*
 * Moves this object with the mouse while it is dragged, and keeps time frozen if the game is
 * paused.
 */
using UnityEngine;

public class DragDrop : MonoBehaviour
{
    public Vector3 offset;
    public void OnMouseDown()
    {
        // Stores the gap between the object and the cursor, both projected 10 units from the
        // camera, so dragging does not snap the object's centre onto the cursor.
        offset = gameObject.transform.position
            - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
    }

    public void OnMouseDrag()
    {
        Vector3 mousePosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10);

        transform.position = Camera.main.ScreenToWorldPoint(mousePosition) + offset;
        if (stopgame.gameispaused == true)
        {
            Time.timeScale = 0;
        }

    }
}
