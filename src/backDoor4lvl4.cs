/*
 * Hides both assigned door objects when any collider enters this object's trigger.
 */
using UnityEngine;

public class backDoor4lvl4 : MonoBehaviour {
    public GameObject DoorB1;
    public GameObject DoorA1;

    void OnTriggerEnter(Collider other)
    {
        DoorB1.SetActive(false);
        DoorA1.SetActive(false);
    }
}
