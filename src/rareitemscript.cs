/*
 * Counts a pickup in rareitemscore.scorevalue when the player touches this item, then removes the
 * item.
 */
using UnityEngine;

public class rareitemscript : MonoBehaviour
{
    private void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag.Equals("Player"))
        {
            rareitemscore.scorevalue++;
            Destroy(gameObject);
        }
    }
}
