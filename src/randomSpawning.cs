using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class randomSpawning : MonoBehaviour
{
    public GameObject[] randomRings;

    /// <summary>
    /// Set in Start, so it is null for anything that reads it before this Start runs.
    /// </summary>
    public static randomSpawning Instance { get; set; }



    public static int ringIndex;


    // Start is called before the first frame update
    void Start()
    {
        Instance = this;

        // Random.Range with int arguments excludes the max, so ringIndex runs from 0 to
        // randomRings.Length - 1. Only indexes 0 to 4 are checked below, so any ring past the
        // fifth is never switched on.
        ringIndex = Random.Range(0, randomRings.Length); //Returns a random number
        Debug.Log(randomRings);

        if (ringIndex == 0)
        {
            randomRings[0].SetActive(true);
        }

        if (ringIndex == 1)
        {
            randomRings[1].SetActive(true);
        }
        if (ringIndex == 2)
        {
            randomRings[2].SetActive(true);
        }
        if (ringIndex == 3)
        {
            randomRings[3].SetActive(true);
        }
        if (ringIndex == 4)
        {
            randomRings[4].SetActive(true);
        }



    }

}
