/*
 * On any trigger entry, swaps saleManpsnger for saleManpsnger1, hides door1 and door2, and shows
 * door3 and door4.
 */
using UnityEngine;
using DG.Tweening;
public class psngerActiveFalse : MonoBehaviour
{
    public GameObject saleManpsnger;
    public GameObject saleManpsnger1;
    public GameObject door1;
    public GameObject door2;
    public GameObject door3;
    public GameObject door4;

    void OnTriggerEnter(Collider other)
    {


        saleManpsnger.SetActive(false);
        saleManpsnger1.SetActive(true);
        door1.SetActive(false);
        door2.SetActive(false);
        door3.SetActive(true);
        door4.SetActive(true);
        // Enabling both Animators lets the shown doors' animations run.
        door3.GetComponent<Animator>().enabled = true;
        door4.GetComponent<Animator>().enabled = true;
    }
}
