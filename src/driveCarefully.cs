/*
 * When any collider enters, plays the drCarefully audio and mutes the background music for four
 * seconds; no tag is checked.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class driveCarefully : MonoBehaviour {
	public GameObject drCarefully;
	public GameObject BGMusic;
	void OnTriggerEnter(Collider col){
			drCarefully.GetComponent<AudioSource>().mute = false;
			drCarefully.GetComponent<AudioSource>().Play();
			BGMusic.GetComponent<AudioSource>().mute = true;
			// Restarting the coroutine resets the four-second timer on repeat entries.
			StopCoroutine ("wait");
			StartCoroutine ("wait");
	}

	IEnumerator wait()
    {
        yield return new WaitForSeconds(4f);
        BGMusic.GetComponent<AudioSource>().mute = false;
        // The prompt source stays muted until the next entry unmutes it.
        drCarefully.GetComponent<AudioSource>().mute = true;
    }

}
