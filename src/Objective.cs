/*
 * Runs a level's ring checkpoints: this object's children are the rings, armed one at a time, and
 * each Ring entered calls Nextring. Start gathers the rings and arms the first one, Nextring
 * advances the index and picks the active or final material, and passing the last ring runs
 * Victory. Victory records an unlock value, swaps to the end camera, freezes the metro, hides the
 * HUD, then shows the passenger and the level-complete panel on timers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class Objective : MonoBehaviour {
    public Material activeRing;
    public Material inactiveRing;
    public Material finalRing;

    public GameObject psnger;
    public GameObject camLvlEnd;
    public GameObject rccCam;
    public GameObject lvlComplete;

    public GameObject gas, handbreak, steering, simpleControl,breaks;
    public GameObject left, right;
    public GameObject Sidecam;
    public GameObject KMP;
    public GameObject doorClose;
    public GameObject miniMap;
    public GameObject lvlFail;
    public GameObject metro;
    public GameObject pauseBtn;
    private bool ringActive;
    /// <summary>
    /// Filled in Start from direct children in hierarchy order, which is the order the player must
    /// pass them.
    /// </summary>
    private List<Transform> rings = new List<Transform>();
    /// <summary>
    /// Index into rings of the ring now armed; it starts at 1, so the child at index 0 is never
    /// armed by this code.
    /// </summary>
    private int ringPassed = 1;
    public GameObject Timer;
    void Start()
    {
        foreach (Transform ring in transform)
        {
            rings.Add(ring);
            ring.GetComponent<MeshRenderer>().material = inactiveRing;
        }

        if (rings.Count == 0)
        {
            Debug.Log("There is zero objectives in this lvl");
            return;
        }
        // Only this ring is armed; the others keep the inactive material and ignore triggers until
        // Nextring reaches them.
        rings[ringPassed].GetComponent<MeshRenderer>().material = activeRing;
        rings[ringPassed].GetComponent<Ring>().ActiveRing();
    }

    public void Nextring()
    {
        ringPassed++;
        // With four rings, passing index 1 arms index 2 with activeRing, index 3 gets finalRing,
        // and passing it makes ringPassed 4, equal to Count, so Victory runs.
        if (ringPassed == rings.Count)
        {
            Victory();
            return;
        }

        if (ringPassed == rings.Count - 1)
        {
            rings[ringPassed].GetComponent<MeshRenderer>().material = finalRing;
        }
        else
        {
            rings[ringPassed].GetComponent<MeshRenderer>().material = activeRing;
        }
        rings[ringPassed].GetComponent<Ring>().ActiveRing();

       
    }
    void Victory()
    {
        // Levels 1 to 10 each store their own number as Unlock; any other Level value leaves
        // Unlock as it was.
        if(PlayerPrefs.GetInt("Level")==1)
        {
            PlayerPrefs.SetInt("Unlock", 1);
        }
        else if (PlayerPrefs.GetInt("Level") == 2)
        {
            PlayerPrefs.SetInt("Unlock", 2);
        }
        else if (PlayerPrefs.GetInt("Level") == 3)
        {
            PlayerPrefs.SetInt("Unlock", 3);
        }
        else if (PlayerPrefs.GetInt("Level") == 4)
        {
            PlayerPrefs.SetInt("Unlock", 4);
        }
        else if (PlayerPrefs.GetInt("Level") == 5)
        {
            PlayerPrefs.SetInt("Unlock", 5);
        }
        else if (PlayerPrefs.GetInt("Level") == 6)
        {
            PlayerPrefs.SetInt("Unlock", 6);
        }
        else if (PlayerPrefs.GetInt("Level") == 7)
        {
            PlayerPrefs.SetInt("Unlock", 7);
        }
        else if (PlayerPrefs.GetInt("Level") == 8)
        {
            PlayerPrefs.SetInt("Unlock", 8);
        }
        else if (PlayerPrefs.GetInt("Level") == 9)
        {
            PlayerPrefs.SetInt("Unlock", 9);
        }
        else if (PlayerPrefs.GetInt("Level") == 10)
        {
            PlayerPrefs.SetInt("Unlock", 10);
        }
        Debug.Log(PlayerPrefs.GetInt("Unlock"));
        if (ringPassed == rings.Count)
        { Debug.Log("lvl completed"); }

        camLvlEnd.SetActive(true);
        rccCam.SetActive(false);
        // These coroutines are started by their method names as strings, so renaming either method
        // stops it from running.
        StartCoroutine("Lvl1Psngrwait");
		StartCoroutine("wait1");
        doorClose.SetActive(false);
        Destroy(lvlFail);
        metro.GetComponent<Rigidbody>().isKinematic = true;
        pauseBtn.SetActive(false);
        miniMap.SetActive(false);
        Timer.SetActive(false);
        gas.SetActive(false);
        right.SetActive(false);
        left.SetActive(false);
        breaks.SetActive(false);
        Sidecam.SetActive(false);
        KMP.SetActive(false);
        steering.SetActive(false);
        handbreak.SetActive(false);
        simpleControl.SetActive(false);


    }
    IEnumerator Lvl1Psngrwait()
    {
        yield return new WaitForSeconds(0.5f);
        psnger.SetActive(true);
    }
	IEnumerator wait1()
	{
		yield return new WaitForSeconds(4f);
		lvlComplete.SetActive(true);
	}
}
