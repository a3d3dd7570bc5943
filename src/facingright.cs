using UnityEngine;

public class facingright : MonoBehaviour
{
    private bool facingrightt;
    private void Start()
    {
        facingrightt = true;
    }
    private void FixedUpdate()
    {
        float horizontal = Input.GetAxis("Horizontal");
        flip(horizontal);
    }
    private void flip(float horizontal)
    {
        // Flips on a reading above 0.804 while facing left, or below -0.804 while facing right.
        if (horizontal > 0.804 && !facingrightt || horizontal < -0.804 && facingrightt)
        {
            facingrightt = !facingrightt;
            Vector3 scale = transform.localScale;
            scale.x = -scale.x;
            transform.localScale = scale;
        }
    }
}
