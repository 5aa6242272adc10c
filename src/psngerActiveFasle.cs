/*
 * On any trigger entry, hides psnger1 and shows psnger2.
 */
using UnityEngine;

public class psngerActiveFasle : MonoBehaviour
{
    public GameObject psnger1;
    public GameObject psnger2;

    void OnTriggerEnter(Collider other)
    {
        psnger1.SetActive(false);
        psnger2.SetActive(true);
    }
}
