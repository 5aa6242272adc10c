/*
 * When any collider enters this trigger, shows both doors, enables their Animators so they play,
 * and shows the second passenger.
 */
using UnityEngine;

public class backDoor : MonoBehaviour {
    public GameObject DoorB;
    public GameObject DoorA;
    public GameObject passnger2;
    void OnTriggerEnter(Collider other)
    {
        DoorB.SetActive(true);
        DoorA.SetActive(true);
        DoorB.GetComponent<Animator>().enabled = true;
        DoorA.GetComponent<Animator>().enabled = true;
        passnger2.SetActive(true);
    }
}
