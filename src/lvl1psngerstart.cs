/*
 * On any trigger entry, swaps femailPsnger1 for femailPsnger2, switches from the bus-stop camera
 * to RccCam and hides the stop's ring.
 */
using UnityEngine;
public class lvl1psngerstart : MonoBehaviour
{
    public GameObject femailPsnger1;
    public GameObject femailPsnger2;
    public GameObject BusStopmagicRing;
    public GameObject BusStopCam;
    public GameObject RccCam;
    void OnTriggerEnter(Collider col)
    {


        femailPsnger1.SetActive(false);
        femailPsnger2.SetActive(true);
        BusStopCam.SetActive(false);
        RccCam.SetActive(true);
        BusStopmagicRing.SetActive(false);
    }



}
