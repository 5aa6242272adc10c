/*
 * Plays a passenger stop on any trigger entry: the door animators run, the passengers appear, the
 * metro is frozen and a stop camera replaces the driving camera. Four seconds later the coroutine
 * restores that camera, hides the doors and passengers, unfreezes the metro and shows DoorClose.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class infintyRingsDoorAnimation : MonoBehaviour
{
    public GameObject DoorB;
    public GameObject DoorA;
    public GameObject psngr;
    public GameObject metro;
    public GameObject rccCam;
    public GameObject DoorClose;
    public GameObject cam;

    void OnTriggerEnter(Collider other)
    {
        DoorB.GetComponent<Animator>().enabled = true;
        DoorA.GetComponent<Animator>().enabled = true;
        psngr.SetActive(true);
        metro.GetComponent<Rigidbody>().isKinematic = true;
        rccCam.SetActive(false);
        cam.SetActive(true); // jis se ki waay gaarii nai dikhay bahar ki scences

        StartCoroutine("waitpsngr");

    }

    IEnumerator waitpsngr()
    {
        yield return new WaitForSeconds(4f);
        rccCam.SetActive(true);
        DoorB.SetActive(false);
        DoorA.SetActive(false);
        cam.SetActive(false);
        psngr.SetActive(false);
        metro.GetComponent<Rigidbody>().isKinematic = false;
        DoorClose.SetActive(true);
    }

}
