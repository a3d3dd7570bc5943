using UnityEngine;

public class Pausemovement : MonoBehaviour
{
    /// <summary>
    /// Empty lifecycle methods; the component currently does nothing.
    /// </summary>
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
