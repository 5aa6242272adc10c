using UnityEngine;

public class TraficVanTire : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // The tire turns a fixed 5 degrees per frame, so spin speed follows frame rate.
        transform.Rotate(Vector3.right * 5);
    }
}
