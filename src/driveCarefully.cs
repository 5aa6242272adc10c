using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class driveCarefully : MonoBehaviour {
	public GameObject drCarefully;
	public GameObject BGMusic;
	/// <summary>
	/// Any collider plays the prompt and mutes the background music for 4 seconds.
	/// </summary>
	void OnTriggerEnter(Collider col){
			drCarefully.GetComponent<AudioSource>().Play();
			BGMusic.GetComponent<AudioSource>().mute = true;
			StartCoroutine ("wait");
	}

	IEnumerator wait()
    {
        yield return new WaitForSeconds(4f);
        BGMusic.GetComponent<AudioSource>().mute = false;
        // The prompt source stays muted afterwards, so a later Play on it is silent.
        drCarefully.GetComponent<AudioSource>().mute = true;
    }

}
