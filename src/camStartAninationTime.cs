/*
 * Plays a four-second intro: the intro camera is shown and the metro held kinematic, then physics
 * resumes and the driving camera takes over. The passenger is hidden at start.
 */
using UnityEngine;
using System.Collections;

public class camStartAninationTime : MonoBehaviour {
    public GameObject cam;
    public GameObject metro;
    public GameObject rccCam;
    public GameObject bluRing;
    public GameObject psnger;
	// Use this for initialization
	void Start () {

        StartCoroutine("wait");
        psnger.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {

    }
    IEnumerator wait()
    {
        cam.SetActive(true);
        metro.GetComponent<Rigidbody>().isKinematic = true;
        yield return new WaitForSeconds(4);
        metro.GetComponent<Rigidbody>().isKinematic = false;
        cam.SetActive(false);
        rccCam.SetActive(true);
    }
}
