using UnityEngine;

/// <summary>
/// Has only empty callbacks, so attaching it has no effect.
/// </summary>
public class psngerLvlEndSetdoor : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
