using UnityEngine;

public class magicOfflvl4 : MonoBehaviour {
	public GameObject offThatShit;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Hides offThatShit when any collider enters, with no tag filter.
    /// </summary>
    void OnTriggerEnter (Collider other){
        offThatShit.SetActive(false);
    }
}
