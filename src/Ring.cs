/*
 * Acts as one checkpoint: once Objective arms it through ActiveRing, any collider entering its
 * trigger advances Objective to the next ring and hides Ringprefab.
 */
using UnityEngine;

public class Ring : MonoBehaviour {

    private Objective objectiveScrip;
    private bool ringActive;
    public GameObject Ringprefab;
    // Use this for initialization
    void Start () {
        objectiveScrip = FindObjectOfType<Objective>();
	}
	
    public void ActiveRing()
    {
        ringActive = true;
    }
    void OnTriggerEnter(Collider other)
    {
        if (ringActive)
        {
            objectiveScrip.Nextring();
            Ringprefab.SetActive(false);
        }
    }
}
