/*
 * Spawns the rare item prefab on a timer at a random x, like Spanwer.
 */
using UnityEngine;

public class rareitem : MonoBehaviour
{
    public GameObject enemy;
    private float randX;
    private Vector2 wheretospawn;
    private float nextspawn;
    public float spwanrate = 2f;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.time > nextspawn)
        {
            // Scheduling from the current time means a long frame delays later spawns instead of
            // causing bursts of catch-up spawns.
            nextspawn = Time.time + spwanrate;
            randX = Random.Range(-8.4f, 8.4f);
            wheretospawn = new Vector2(randX, transform.position.y);
            Instantiate(enemy, wheretospawn, Quaternion.identity);
        }
    }
}
