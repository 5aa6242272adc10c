using UnityEngine;

public class WrongWay : MonoBehaviour {
    public GameObject wrongway;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerStay(Collider other)
    {
        // Any collider staying inside shows the warning, and any collider leaving hides it.
        wrongway.SetActive(true);
    }
    void OnTriggerExit(Collider other)
    {
        wrongway.SetActive(false);
    }
}
