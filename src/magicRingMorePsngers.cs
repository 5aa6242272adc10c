/*
 * Starts a bus-stop boarding scene. It hides the stop ring and otheroff, shows the arrows and two
 * passengers, runs both door animators and swaps the driving camera for Cam2 with the metro
 * frozen.
 */
using UnityEngine;
using DG.Tweening;

public class magicRingMorePsngers : MonoBehaviour
{
    public GameObject passnger;
    public GameObject passnger1;
    public GameObject DoorB;
    public GameObject DoorA;
    public GameObject rccCam;
    public GameObject Cam2;
    public GameObject metroo;
    public GameObject lvl1Arrows;
    public GameObject magic_ringBusStop;
    public GameObject otheroff;

    void OnTriggerEnter(Collider other)
    {
        // Runs only when the "bus" enters.
        if (other.CompareTag("bus"))
        {
            magic_ringBusStop.SetActive(false);
            lvl1Arrows.SetActive(true);
            passnger.SetActive(true);
            passnger1.SetActive(true);
            otheroff.SetActive(false);
            DoorB.GetComponent<Animator>().enabled = true;
            DoorA.GetComponent<Animator>().enabled = true;
            rccCam.SetActive(false);
            Cam2.SetActive(true);
            // Kinematic stops physics from moving the metro while the passengers board.
            metroo.GetComponent<Rigidbody>().isKinematic = true;
        }

    }

}
