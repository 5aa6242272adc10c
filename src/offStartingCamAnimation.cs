using UnityEngine;

public class offStartingCamAnimation : MonoBehaviour {
	public GameObject cam;
	public GameObject Rcccam;
	public GameObject metro;
	// Use this for initialization
	void Start () {
		cam.SetActive(false);
		Rcccam.SetActive(true);
		// metro physics is enabled only once the control camera takes over at scene start.
		metro.GetComponent<Rigidbody>().isKinematic = false;

		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
