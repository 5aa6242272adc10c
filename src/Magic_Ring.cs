/*
 * Starts the boarding stop when the bus arrives: it shows the passenger, destination and arrows,
 * opens the doors, switches to Cam2 and freezes metroo.
 */
using UnityEngine;

public class Magic_Ring : MonoBehaviour {
    public GameObject passnger;
    public GameObject metroDesti;
    public GameObject DoorB, DoorA ,rccCam ,Cam2,metroo,lvl1Arrows;

    public GameObject magic_ringBusStop;
    /// <summary>
    /// Runs only when the "bus" enters.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("bus"))
        {
            magic_ringBusStop.SetActive(false);
            lvl1Arrows.SetActive(true);
            passnger.SetActive(true);
            metroDesti.SetActive(true);
            DoorB.GetComponent<Animator>().enabled = true;
            DoorA.GetComponent<Animator>().enabled = true;
            // Gameplay reverses this camera switch and the kinematic state once a Person collider
            // reaches it.
            rccCam.SetActive(false);
            Cam2.SetActive(true);
            metroo.GetComponent<Rigidbody>().isKinematic = true;
        }
    }


    
}
