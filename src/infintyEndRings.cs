/*
 * Handles the bus reaching an end ring. It refills the fuel bar in level 11, shows the current
 * spawn ring again, freezes the metro and plays the door and passenger scene through a separate
 * camera. After four seconds a coroutine hides the end ring that infintyRings chose, restores the
 * driving camera, removes the doors and passengers, and lets the metro move again. It reads static
 * indices set by infintyRings and randomSpawning, so the infintyRings trigger must fire first in
 * the same loop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class infintyEndRings : MonoBehaviour
{

    public GameObject DoorB;
    public GameObject DoorA;
    public GameObject psngr;
    public GameObject metro;
    public GameObject rccCam;
    public GameObject DoorClose;
    int level;
    public GameObject cam;

    int endRingIndex, startRingIndex;

    public void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("bus"))
        {
            level = PlayerPrefs.GetInt("Level");
            if (level == 11)
            {
                Fuel_Gauge.Instance.fuelbar.fillAmount = 1;
            }

            // endRingIndex keeps the end ring chosen by infintyRings so the coroutine can hide it
            // after the wait.
            endRingIndex = infintyRings.endRingIndex;
            // Copied from the spawner's current ring index at entry.
            startRingIndex = randomSpawning.ringIndex;

            // Re-shows randomSpawning's ring at ringIndex, the one infintyRings hides 5 seconds
            // after entry.
            randomSpawning.Instance.randomRings[startRingIndex].SetActive(true);
            // Kinematic keeps physics from moving the metro during the stop.
            metro.GetComponent<Rigidbody>().isKinematic = true;
            DoorB.SetActive(true);
            DoorA.SetActive(true);
            psngr.SetActive(true);
            DoorB.GetComponent<Animator>().enabled = true;
            DoorA.GetComponent<Animator>().enabled = true;
            cam.SetActive(true);
            rccCam.SetActive(false);
            DoorClose.SetActive(false);

            StartCoroutine("waitEndpsngr");
        }

    }

    IEnumerator waitEndpsngr()
    {
        // The end ring index saved on entry is used even if infintyRings picks a new one during
        // the wait.
        yield return new WaitForSeconds(4f);
        rccCam.SetActive(true);

        infintyRings.Instance.randomEndRings[endRingIndex].SetActive(false);

        rccCam.SetActive(true);
        DoorB.SetActive(false);
        DoorA.SetActive(false);
        cam.SetActive(false);
        psngr.SetActive(false);
        metro.GetComponent<Rigidbody>().isKinematic = false;
        DoorClose.SetActive(true);
    }
}
