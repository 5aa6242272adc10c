using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class infintyRings : MonoBehaviour
{
    public static infintyRings Instance { get; set; }

    /// <summary>
    /// startRingIndex holds the spawn ring to hide later. endRingIndex is static and holds the
    /// chosen end ring, which infintyEndRings reads.
    /// </summary>
    static int startRingIndex;
    static public int endRingIndex;
    public GameObject[] randomEndRings;

    int level;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnTriggerEnter(Collider col)
    {
        // Instance is set only on a trigger, so infintyEndRings can reach randomEndRings only
        // after a ring was entered.
        Instance = this;
        level = PlayerPrefs.GetInt("Level");

        if (col.CompareTag("bus"))
        {
            // Copied now so the coroutine hides the ring that was current on entry, even if
            // ringIndex changes during the wait.
            startRingIndex = randomSpawning.ringIndex;

            if (level == 11)
            {
                // Level 11 refills the fuel bar at every ring.
                Fuel_Gauge.Instance.fuelbar.fillAmount = 1;
            }

            StartCoroutine("waitringOff");

            // Integer Range excludes the max, so endRingIndex runs 0 to Length-1; only 0 to 4 are
            // handled below.
            endRingIndex = UnityEngine.Random.Range(0, randomEndRings.Length);

            if (endRingIndex == 0)
            {
                randomEndRings[0].SetActive(true);
            }
            if (endRingIndex == 1)
            {
                randomEndRings[1].SetActive(true);
            }
            if (endRingIndex == 2)
            {
                randomEndRings[2].SetActive(true);
            }
            if (endRingIndex == 3)
            {
                randomEndRings[3].SetActive(true);
            }
            if (endRingIndex == 4)
            {
                randomEndRings[4].SetActive(true);
            }



        }

    }

    IEnumerator waitringOff()
    {
        Debug.Log("chal ra hai boss");
        yield return new WaitForSeconds(5f);
        randomSpawning.Instance.randomRings[startRingIndex].SetActive(false);
    }

}
