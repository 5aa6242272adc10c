/*
 * On any trigger entry, shows doorOpen1 and hides the ring, the gas, brake, left and right
 * controls, Sidecam and KMP.
 */
using UnityEngine;
using UnityEngine.Events;
public class endLvlAmni : MonoBehaviour
{

    public GameObject doorOpen1;
    public GameObject greenMagicRing;
    public GameObject gas;
    public GameObject breaks;
    public GameObject left;
    public GameObject right;
    public GameObject Sidecam;
    public GameObject KMP;
    // Use this for initialization
    void Start()
    {

    }



    void OnTriggerEnter(Collider other)
    {
        doorOpen1.SetActive(true);
        // Enabling the Animator lets the shown door's animation run.
        doorOpen1.GetComponent<Animator>().enabled = true;
        greenMagicRing.SetActive(false);
        gas.SetActive(false);
        right.SetActive(false);
        left.SetActive(false);
        breaks.SetActive(false);
        Sidecam.SetActive(false);
        KMP.SetActive(false);

    }
}
