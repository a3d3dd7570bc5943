/*
 * Drops an enemy copy every spwanrate seconds at a random x in [-8.4, 8.4], at this object's
 * height.
 */
using UnityEngine;

public class Spanwer : MonoBehaviour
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
        // nextspawn starts at 0, so the first copy appears immediately.
        if (Time.time > nextspawn)
        {
            nextspawn = Time.time + spwanrate;
            randX = Random.Range(-8.4f, 8.4f);
            wheretospawn = new Vector2(randX, transform.position.y);
            Instantiate(enemy, wheretospawn, Quaternion.identity);
        }
    }
}
