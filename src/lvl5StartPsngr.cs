/*
 * On any trigger entry, swaps malePsnger1 for malePsnger2, switches from the bus-stop camera to
 * RccCam and hides the ring.
 */
using UnityEngine;

public class lvl5StartPsngr : MonoBehaviour {
	public GameObject malePsnger1;
	public GameObject malePsnger2;
	public GameObject BusStopCam;
	public GameObject BusStopmagicRing;
	public GameObject RccCam;
	void OnTriggerEnter(Collider col){


		malePsnger1.SetActive(false);
		malePsnger2.SetActive(true);
		BusStopCam.SetActive(false);
		RccCam.SetActive(true);
		BusStopmagicRing.SetActive(false);
	}

}
