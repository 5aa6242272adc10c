/*
 * Moves this object to a fixed spot and refills the countdown to 100 when it enters a trigger
 * tagged as one of ten rings. The tag picks the array slot: timestartRing1 to 5 use slots 0 to 4
 * and timeendRing1 to 5 use slots 5 to 9, so TimeModeBustransform needs at least ten entries. The
 * countdown lives on timer.Instance, which timer sets in its own Start, so a timer must exist in
 * the scene before any ring is touched.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class timeModeBusTransforms : MonoBehaviour
{
    /// <summary>
    /// Target points, ordered start rings first and then end rings; only their position and
    /// rotation are copied onto this object, which is not parented to them.
    /// </summary>
    public GameObject[] TimeModeBustransform;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// A collider carries one tag, so at most one branch runs per entry, and any other tag leaves
    /// both the object and the countdown unchanged.
    /// </summary>
    private void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("timestartRing1"))
        {
            // Overwrites the value timer counts down each second; for example, entering with 7
            // left sets it to 100, and timer shows 99 within about a second.
            timer.Instance.timeLeft = 100;
            this.transform.position = TimeModeBustransform[0].transform.position;
            this.transform.rotation = TimeModeBustransform[0].transform.rotation;
        }

        if (col.CompareTag("timestartRing2"))
        {
            timer.Instance.timeLeft = 100;
            this.transform.position = TimeModeBustransform[1].transform.position;
            this.transform.rotation = TimeModeBustransform[1].transform.rotation;
        }
        if (col.CompareTag("timestartRing3"))
        {
            timer.Instance.timeLeft = 100;
            this.transform.position = TimeModeBustransform[2].transform.position;
            this.transform.rotation = TimeModeBustransform[2].transform.rotation;
        }
        if (col.CompareTag("timestartRing4"))
        {
            timer.Instance.timeLeft = 100;
            this.transform.position = TimeModeBustransform[3].transform.position;
            this.transform.rotation = TimeModeBustransform[3].transform.rotation;
        }
        if (col.CompareTag("timestartRing5"))
        {
            timer.Instance.timeLeft = 100;
            this.transform.position = TimeModeBustransform[4].transform.position;
            this.transform.rotation = TimeModeBustransform[4].transform.rotation;
        }
        // End rings map to slots 5 to 9, so timeendRing3 sends the object to slot 7.
        if (col.CompareTag("timeendRing1"))
        {
            timer.Instance.timeLeft = 100;
            this.transform.position = TimeModeBustransform[5].transform.position;
            this.transform.rotation = TimeModeBustransform[5].transform.rotation;
        }
        if (col.CompareTag("timeendRing2"))
        {
            timer.Instance.timeLeft = 100;
            this.transform.position = TimeModeBustransform[6].transform.position;
            this.transform.rotation = TimeModeBustransform[6].transform.rotation;
        }
        if (col.CompareTag("timeendRing3"))
        {
            timer.Instance.timeLeft = 100;
            this.transform.position = TimeModeBustransform[7].transform.position;
            this.transform.rotation = TimeModeBustransform[7].transform.rotation;
        }
        if (col.CompareTag("timeendRing4"))
        {
            timer.Instance.timeLeft = 100;
            this.transform.position = TimeModeBustransform[8].transform.position;
            this.transform.rotation = TimeModeBustransform[8].transform.rotation;
        }
        if (col.CompareTag("timeendRing5"))
        {
            timer.Instance.timeLeft = 100;
            this.transform.position = TimeModeBustransform[9].transform.position;
            this.transform.rotation = TimeModeBustransform[9].transform.rotation;
        }
    }
}
