/*
 * Shows the assigned door object whenever any collider enters this trigger.
 */
using UnityEngine;

public class backDoorCloseOpen : MonoBehaviour
{
    public GameObject closeDoor1;
    void OnTriggerEnter(Collider other)
    {
        closeDoor1.SetActive(true);
    }
}
