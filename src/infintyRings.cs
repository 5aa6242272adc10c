using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class infintyRings : MonoBehaviour
{
    public static infintyRings Instance { get; set; }

    /// <summary>
    /// a holds the spawn ring to hide later. b is static and holds the chosen end ring, which
    /// infintyEndRings reads.
    /// </summary>
    static int a;
    static public int b;
    public GameObject[] randomEndRings;

    int flag;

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
        flag = PlayerPrefs.GetInt("Level");

        if (col.CompareTag("bus"))
        {
            // Copied now so the coroutine hides the ring that was current on entry, even if g
            // changes during the wait.
            a = randomSpawning.g;

            if (flag == 11)
            {
                // Level 11 refills the fuel bar at every ring.
                Fuel_Gauge.Instance.fuelbar.fillAmount = 1;
            }

            StartCoroutine("waitringOff");

            // Integer Range excludes the max, so b runs 0 to Length-1; only 0 to 4 are handled
            // below.
            b = UnityEngine.Random.Range(0, randomEndRings.Length);

            if (b == 0)
            {
                randomEndRings[0].SetActive(true);
            }
            if (b == 1)
            {
                randomEndRings[1].SetActive(true);
            }
            if (b == 2)
            {
                randomEndRings[2].SetActive(true);
            }
            if (b == 3)
            {
                randomEndRings[3].SetActive(true);
            }
            if (b == 4)
            {
                randomEndRings[4].SetActive(true);
            }



        }

    }

    IEnumerator waitringOff()
    {
        Debug.Log("chal ra hai boss");
        yield return new WaitForSeconds(5f);
        randomSpawning.Instance.randomRings[a].SetActive(false);
    }

}
