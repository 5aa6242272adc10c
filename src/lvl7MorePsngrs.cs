/*
 * On any trigger entry, hides passengers 1 and 3, shows 2 and 4, and switches from the bus-stop
 * camera to RccCam.
 */
using UnityEngine;

public class lvl7MorePsngrs : MonoBehaviour {
	public GameObject femailPsnger1;
	public GameObject femailPsnger2;
	public GameObject femailPsnger3;
	public GameObject femailPsnger4;
	public GameObject BusStopCam;
	public GameObject RccCam;
	void OnTriggerEnter(Collider col){


		femailPsnger1.SetActive(false);
		femailPsnger2.SetActive(true);
		femailPsnger3.SetActive(false);
		femailPsnger4.SetActive(true);
		BusStopCam.SetActive(false);
		RccCam.SetActive(true);
	}

	

}
