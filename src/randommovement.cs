/*
 * Wanders between the assigned spots: it moves toward a random one at speed units per second,
 * waits startwaittime there, then picks another, possibly the same one.
 */
using UnityEngine;

public class randommovement : MonoBehaviour
{
    public float speed;
    public Transform[] movespots;
    private int randomspot;
    private float waitime;
    public float startwaittime;

   
    void Start()
    {
        waitime = startwaittime;
        randomspot = Random.Range(0, movespots.Length);
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = Vector2.MoveTowards(transform.position, movespots[randomspot].position, speed*Time.deltaTime);
        // Being within 0.2 units counts as arrival; for example, startwaittime 1 with 0.25-second
        // frames counts down over four frames before a new spot is chosen.
        if(Vector2.Distance(transform.position,movespots[randomspot].position) < 0.2f)
        {
            if(waitime <= 0)
            {
              randomspot = Random.Range(0, movespots.Length);
                waitime = startwaittime;
            }
            else
            {
                waitime -= Time.deltaTime;
            }
        }
    }
}
