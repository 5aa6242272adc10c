/*
 * Hides offmagic when a collider tagged bus enters; all other colliders are ignored.
 */
using UnityEngine;

public class magicOffLvl5 : MonoBehaviour {
	public GameObject offmagic;

    private void OnTriggerEnter (Collider other){
        if(other.CompareTag("bus")){
            offmagic.SetActive(false);
        }
        
    }
}
