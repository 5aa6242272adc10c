/*
 * When a collider tagged Person enters, plays the stop1 audio and mutes the background music, then
 * a coroutine restores the music four seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Events;
public class congoVoice : MonoBehaviour
{
    public GameObject stop1;
    public GameObject BGMusic;
    void OnTriggerEnter(Collider col)
    {

        if (col.CompareTag("Person"))
        {
            stop1.GetComponent<AudioSource>().mute = false;
            stop1.GetComponent<AudioSource>().Play();
            BGMusic.GetComponent<AudioSource>().mute = true;

            // Stopping before starting restarts the four-second timer, so a quick second entry
            // can't unmute the music early.
            StopCoroutine("wait");
            StartCoroutine("wait");
        }

    }

     IEnumerator wait()
    {
        // After 4 seconds music is unmuted and the prompt source is muted until the next entry.
        yield return new WaitForSeconds(4f);
        BGMusic.GetComponent<AudioSource>().mute = false;
        stop1.GetComponent<AudioSource>().mute = true;
    }

}
