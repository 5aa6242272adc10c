using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class speak : MonoBehaviour
{

    public GameObject speakWelcome;
    public GameObject BGMusic;

    /// <summary>
    /// Fires for any collider entering, with no tag check, so each entry restarts the clip and
    /// its wait.
    /// </summary>
    private void OnTriggerEnter(Collider col)
    {
        speakWelcome.GetComponent<AudioSource>().Play();
        BGMusic.GetComponent<AudioSource>().mute = true;
        StopCoroutine("wait");
        StartCoroutine("wait");       

    }
    /// <summary>
    /// After 3 seconds the music is unmuted and the welcome clip is cut off, whether or not it has
    /// finished.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSeconds(3);
        BGMusic.GetComponent<AudioSource>().mute = false;
        speakWelcome.GetComponent<AudioSource>().Stop();
    }
}
