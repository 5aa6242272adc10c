/*
 * Hides doorOpen whenever any collider enters this trigger; no tag is checked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.UI;


public class closeDoorlvl2end : MonoBehaviour
{
    public GameObject doorOpen;

    private void OnTriggerEnter(Collider other)
    {
        doorOpen.SetActive(false);
    }
}
