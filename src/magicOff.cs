/*
 * Hides the assigned object when any collider enters this trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class magicOff :MonoBehaviour {
    public GameObject offThatShit;

    void OnTriggerEnter(Collider other)
    {
        offThatShit.SetActive(false);
    }

}
