using UnityEngine;

public class canRotatio : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Only z is scaled by deltaTime: x and y turn a fixed 1 degree each frame, z about 1
        // degree per second.
        transform.Rotate(1, 1, 1 * Time.deltaTime);
    }
}
