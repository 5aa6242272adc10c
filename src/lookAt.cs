using UnityEngine;

public class lookAt : MonoBehaviour
{
    Transform target;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Looks up the arrow tag every frame to follow whichever arrow exists; with none tagged,
        // .transform throws.
        target = GameObject.FindGameObjectWithTag("arrow").transform;
        transform.LookAt(target);
    }
}
