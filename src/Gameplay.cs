/*
 * Sets up the chosen level from the stored Level preference and then reacts to trigger contacts on
 * this object while it is driven. Start reads Level once, moves this object to that level's start
 * point, activates one level root and switches timer, fuel, arrow, lighting and cameras per level.
 * A stored Level outside 1 to 13 matches no branch, so nothing is placed or activated.
 * OnTriggerEnter handles boarding when a Person collider enters and moves this object to
 * checkpoint transforms for ring and infinite-mode tags. The wait coroutine finishes the camera
 * switch that boarding starts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using System.Collections;

public class Gameplay : MonoBehaviour
{
    /// <summary>
    /// Indexed directly by level number, so Start never reads element 0 and level 13 needs at least
    /// 14 entries.
    /// </summary>
    public GameObject[] Start_Pints;
    /// <summary>
    /// Indexed by level minus one; Start activates exactly one of levels[0] to levels[12].
    /// </summary>
    public GameObject[] levels;
    /// <summary>
    /// Only level 2 turns this off at start, together with turning rccCam on.
    /// </summary>
    public GameObject camRotation;
    public GameObject rccCam;
    /// <summary>
    /// Its Animator is enabled on boarding, and wait turns the object off 4 seconds later.
    /// </summary>
    public GameObject Cam2;
    /// <summary>
    /// Boarding sets its Rigidbody non-kinematic, undoing the kinematic state Magic_Ring sets when
    /// the bus arrives.
    /// </summary>
    public GameObject metroo;
    /// <summary>
    /// All eight ring objects are hidden together on every boarding, whatever the current level, so
    /// each of these fields has to be assigned.
    /// </summary>
    public GameObject magic_ring;
    public GameObject magic_ring_Lvl3Start;
    public GameObject magic_ring_Lvl5Start;
    public GameObject magic_ring_Lvl6Start;
    public GameObject magic_ring_Lvl7Start;
    public GameObject magic_ring_Lvl8Start;
    public GameObject magic_ring_Lvl9Start;
    public GameObject magic_ring_Lvl10Start;
    /// <summary>
    /// Checkpoint transforms shared by all ring tags and the infinite-mode tags; the index is
    /// always derived from the stored Level.
    /// </summary>
    public GameObject[] ringBustransform;
    /// <summary>
    /// Its timer component is disabled only for levels 11 and 13.
    /// </summary>
    public GameObject timerOff;
    public GameObject timerGUIOff;
    /// <summary>
    /// Fuel, fuelGUI and the Fuel_Gauge component are turned off on every level except 11.
    /// </summary>
    public GameObject fuel;
    public GameObject fuelGUI;
    /// <summary>
    /// Re-read from PlayerPrefs on each trigger rather than reusing level from Start.
    /// </summary>
    int currentLevel;
    public GameObject diraactionalArrow;
    /// <summary>
    /// Paired by index with psngrTransformObj; infinite-mode checkpoints use indices 0 to 9, so
    /// both need ten entries.
    /// </summary>
    public GameObject[] psngrTransform;
    public GameObject[] psngrTransformObj;
    /// <summary>
    /// Only element 0 is used, for levels 6 to 9.
    /// </summary>
    public Material[] secondSkybox;
    public GameObject Door_Open;
    public GameObject Door_Close;
    public GameObject DoorB;
    public GameObject DoorA;
    public GameObject Fuel_G;
    /// <summary>
    /// Turned on for levels 6 to 10.
    /// </summary>
    public GameObject HeadLights;

    /// <summary>
    /// Read once in Start; the ifs below are independent, so at most one matches.
    /// </summary>
    int level;
    //checking which level to load

    // Use this for initialization
    void Start()
    {
      
        //loading level by player pref
        level = PlayerPrefs.GetInt("Level");
        //level 1
        if (level == 1)
        {
            // Timer values written per level are 70, 80, 80, 45, 80, 55, 45, 99, 99, 99 for levels
            // 1 to 10 and 99 for level 12.
            PlayerPrefs.SetInt("Timer", 70);
          

            diraactionalArrow.SetActive(false);
            fuel.SetActive(false);
            fuelGUI.SetActive(false);

            // Start point uses the raw level, e.g. level 1 reads Start_Pints[1] while its root
            // below is levels[0].
            transform.position = Start_Pints[level].transform.position;// Start position
            transform.rotation = Start_Pints[level].transform.rotation;// Start rotation
            Fuel_G.gameObject.GetComponent<Fuel_Gauge>().enabled = false;
            levels[0].SetActive(true);

        }
        //level 2
        if (level == 2)
        {
            PlayerPrefs.SetInt("Timer", 80);
       

            diraactionalArrow.SetActive(false);

            Fuel_G.gameObject.GetComponent<Fuel_Gauge>().enabled = false;
            fuel.SetActive(false);
            fuelGUI.SetActive(false);

            transform.position = Start_Pints[level].transform.position;// Start position
            transform.rotation = Start_Pints[level].transform.rotation;// Start rotation
            levels[1].SetActive(true);
            // Level 2 is the only branch that starts on rccCam instead of camRotation.
            camRotation.SetActive(false);
            rccCam.SetActive(true);
        }
        // level 3
        if (level == 3)
        {
            PlayerPrefs.SetInt("Timer", 80);
          

            fuel.SetActive(false);

            Fuel_G.gameObject.GetComponent<Fuel_Gauge>().enabled = false;

            fuelGUI.SetActive(false);
            diraactionalArrow.SetActive(false);
            transform.position = Start_Pints[level].transform.position;// Start position
            transform.rotation = Start_Pints[level].transform.rotation;// Start rotation
            levels[2].SetActive(true);

        }
        // level 4
        if (level == 4)
        {
            PlayerPrefs.SetInt("Timer", 45);
         

            diraactionalArrow.SetActive(false);
            Fuel_G.gameObject.GetComponent<Fuel_Gauge>().enabled = false;
            fuel.SetActive(false);
            fuelGUI.SetActive(false);
            transform.position = Start_Pints[level].transform.position;// Start position
            transform.rotation = Start_Pints[level].transform.rotation;// Start rotation
            levels[3].SetActive(true);
        }
        // level 5
        if (level == 5)
        {
            PlayerPrefs.SetInt("Timer", 80);
        

            diraactionalArrow.SetActive(false);

            Fuel_G.gameObject.GetComponent<Fuel_Gauge>().enabled = false;
            fuel.SetActive(false);
            fuelGUI.SetActive(false);
            transform.position = Start_Pints[level].transform.position;// Start position
            transform.rotation = Start_Pints[level].transform.rotation;// Start rotation
            levels[4].SetActive(true);

        }
        // level 6
        if (level == 6)
        {
            PlayerPrefs.SetInt("Timer", 55);
            // Levels 6 to 9 combine headlights with secondSkybox[0] and gray ambient light; level
            // 10 turns on headlights but keeps the scene's skybox.
            HeadLights.SetActive(true);

            diraactionalArrow.SetActive(false);

            Fuel_G.gameObject.GetComponent<Fuel_Gauge>().enabled = false;
            RenderSettings.skybox = secondSkybox[0];
            RenderSettings.ambientLight = Color.gray;
            fuel.SetActive(false);
            fuelGUI.SetActive(false);
            transform.position = Start_Pints[level].transform.position;// Start position
            transform.rotation = Start_Pints[level].transform.rotation;// Start rotation
            levels[5].SetActive(true);

        }
        //level 7
        if (level == 7)
        {
            PlayerPrefs.SetInt("Timer", 45);
            HeadLights.SetActive(true);

            diraactionalArrow.SetActive(false);
            Fuel_G.gameObject.GetComponent<Fuel_Gauge>().enabled = false;
            RenderSettings.skybox = secondSkybox[0];
            RenderSettings.ambientLight = Color.gray;
            fuel.SetActive(false);
            fuelGUI.SetActive(false);
            transform.position = Start_Pints[level].transform.position;// Start position
            transform.rotation = Start_Pints[level].transform.rotation;// Start rotation
            levels[6].SetActive(true);

        }
        //level 8
        if (level == 8)
        {
            PlayerPrefs.SetInt("Timer", 99);
            HeadLights.SetActive(true);

            diraactionalArrow.SetActive(false);

            Fuel_G.gameObject.GetComponent<Fuel_Gauge>().enabled = false;
            RenderSettings.skybox = secondSkybox[0];
            RenderSettings.ambientLight = Color.gray;
            fuel.SetActive(false);
            fuelGUI.SetActive(false);
            transform.position = Start_Pints[level].transform.position;// Start position
            transform.rotation = Start_Pints[level].transform.rotation;// Start rotation
            levels[7].SetActive(true);
        }
        //level 9
        if (level == 9)
        {
            PlayerPrefs.SetInt("Timer", 99);
            HeadLights.SetActive(true);

            RenderSettings.skybox = secondSkybox[0];

            RenderSettings.ambientLight = Color.gray;
            diraactionalArrow.SetActive(false);
            Fuel_G.gameObject.GetComponent<Fuel_Gauge>().enabled = false;
            fuel.SetActive(false);
            fuelGUI.SetActive(false);
            transform.position = Start_Pints[level].transform.position;// Start position
            transform.rotation = Start_Pints[level].transform.rotation;// Start rotation
            levels[8].SetActive(true);
        }
        // level 10
        if (level == 10)
        {
            PlayerPrefs.SetInt("Timer", 99);
            diraactionalArrow.SetActive(false);
            HeadLights.SetActive(true);

            Fuel_G.gameObject.GetComponent<Fuel_Gauge>().enabled = false;
            fuel.SetActive(false);
            fuelGUI.SetActive(false);
            transform.position = Start_Pints[level].transform.position;// Start position
            transform.rotation = Start_Pints[level].transform.rotation;// Start rotation
            levels[9].SetActive(true);

        }
        //level 11
        if (level == 11)
        {

            // Level 11 writes no Timer and keeps the fuel system and directional arrow; it
            // disables the timer component and its GUI instead.
            transform.position = Start_Pints[level].transform.position;// Start position
            transform.rotation = Start_Pints[level].transform.rotation;// Start rotation
            timerOff.gameObject.GetComponent<timer>().enabled = false;
            timerGUIOff.SetActive(false);
            levels[10].SetActive(true);

        }
        //level 12
        if (level == 12)
        {
            // Level 12 keeps the directional arrow and the timer, running with Timer 99, and turns
            // fuel off.
            PlayerPrefs.SetInt("Timer", 99);


            transform.position = Start_Pints[level].transform.position;// Start position
            transform.rotation = Start_Pints[level].transform.rotation;// Start rotation
            Fuel_G.gameObject.GetComponent<Fuel_Gauge>().enabled = false;
            fuel.SetActive(false);
            fuelGUI.SetActive(false);
            levels[11].SetActive(true);
        }
        //level 13
        if (level == 13)
        {
            // Level 13 turns off arrow, fuel and timer together and writes no Timer value.
            diraactionalArrow.SetActive(false);
     

            transform.position = Start_Pints[level].transform.position;// Start position
            transform.rotation = Start_Pints[level].transform.rotation;// Start rotation
            Fuel_G.gameObject.GetComponent<Fuel_Gauge>().enabled = false;
            fuel.SetActive(false);
            fuelGUI.SetActive(false);
            timerOff.gameObject.GetComponent<timer>().enabled = false;
            timerGUIOff.SetActive(false);

            levels[12].SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
    /// <summary>
    /// Every tag check is a separate if, so one collider is tested against all tags; a Person
    /// collider starts boarding, and each ring or infinite tag moves this object to a checkpoint.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (true == col.CompareTag("Person"))
        {
            // Started by name; after 4 seconds wait returns to rccCam and turns Cam2 off,
            // reversing the camera swap Magic_Ring makes when the bus enters.
            StartCoroutine("wait");
            Cam2.GetComponent<Animator>().enabled = true;
            metroo.GetComponent<Rigidbody>().isKinematic = false;
            magic_ring.SetActive(false);
            magic_ring_Lvl3Start.SetActive(false);
            magic_ring_Lvl5Start.SetActive(false);
            magic_ring_Lvl6Start.SetActive(false);
            magic_ring_Lvl7Start.SetActive(false);
            magic_ring_Lvl8Start.SetActive(false);
            magic_ring_Lvl9Start.SetActive(false);
            magic_ring_Lvl10Start.SetActive(false);
            // Swaps the open-door object for the closed one and starts both door Animators.
            Door_Open.SetActive(false);
            Door_Close.SetActive(true);
            DoorB.GetComponent<Animator>().enabled = true;
            DoorA.GetComponent<Animator>().enabled = true;
        }
        // With no Level stored the value is 0, so currentLevel - 1 below becomes -1 and is out of
        // range for the array.
        currentLevel = PlayerPrefs.GetInt("Level");
        //for checkpoints
        if (true == col.CompareTag("ring1"))
        {
            // All ring tags use the same slot, ringBustransform[currentLevel - 1]; e.g. level 3
            // uses element 2, and the tag only decides whether to move, not where.
            transform.position = ringBustransform[currentLevel - 1].transform.position;// CheckPoint position
            transform.rotation = ringBustransform[currentLevel - 1].transform.rotation;// CheckPoint rotation
        }

        if (true == col.CompareTag("ringEndlvl1"))
        {
            transform.position = ringBustransform[currentLevel - 1].transform.position;// CheckPoint position
            transform.rotation = ringBustransform[currentLevel - 1].transform.rotation;// CheckPoint rotation

        }
        if (true == col.CompareTag("ringlvl3"))
        {
            transform.position = ringBustransform[currentLevel - 1].transform.position;// CheckPoint position
            transform.rotation = ringBustransform[currentLevel - 1].transform.rotation;// CheckPoint rotation

        }
        if (true == col.CompareTag("ringlvl5"))
        {
            transform.position = ringBustransform[currentLevel - 1].transform.position;// CheckPoint position
            transform.rotation = ringBustransform[currentLevel - 1].transform.rotation;// CheckPoint rotation

        }
        if (true == col.CompareTag("ringlvl5"))
        {
            transform.position = ringBustransform[currentLevel - 1].transform.position;// CheckPoint position
            transform.rotation = ringBustransform[currentLevel - 1].transform.rotation;// CheckPoint rotation

        }

        if (true == col.CompareTag("ringlvl6"))
        {
            transform.position = ringBustransform[currentLevel - 1].transform.position;// CheckPoint position
            transform.rotation = ringBustransform[currentLevel - 1].transform.rotation;// CheckPoint rotation

        }
        if (true == col.CompareTag("ringlvl8"))
        {
            transform.position = ringBustransform[currentLevel - 1].transform.position;// CheckPoint position
            transform.rotation = ringBustransform[currentLevel - 1].transform.rotation;// CheckPoint rotation

        }
        if (true == col.CompareTag("ringlvl9"))
        {
            transform.position = ringBustransform[currentLevel - 1].transform.position;// CheckPoint position
            transform.rotation = ringBustransform[currentLevel - 1].transform.rotation;// CheckPoint rotation

        }
        if (true == col.CompareTag("ringlvl10"))
        {
            transform.position = ringBustransform[currentLevel - 1].transform.position;// CheckPoint position
            transform.rotation = ringBustransform[currentLevel - 1].transform.rotation;// CheckPoint rotation

        }

        // Infinite-mode checkpoints step along ringBustransform from level minus one: infStart1
        // uses currentLevel - 1 and infEnd5 uses currentLevel + 8. With level 11 that spans elements
        // 10 to 19.
        if (true == col.CompareTag("infStart1"))
        {
            // Each infinite checkpoint also moves psngrTransform[i] back to psngrTransformObj[i],
            // with i running from 0 for infStart1 to 9 for infEnd5.
            transform.position = ringBustransform[currentLevel - 1].transform.position;// CheckPoint position
            transform.rotation = ringBustransform[currentLevel - 1].transform.rotation;// CheckPoint rotation
            psngrTransform[0].transform.position = psngrTransformObj[0].transform.position;
        }
        if (true == col.CompareTag("infStart2"))
        {
            transform.position = ringBustransform[currentLevel].transform.position;// CheckPoint position
            transform.rotation = ringBustransform[currentLevel].transform.rotation;// CheckPoint rotation
            psngrTransform[1].transform.position = psngrTransformObj[1].transform.position;
        }
        if (true == col.CompareTag("infStart3"))
        {
            transform.position = ringBustransform[currentLevel + 1].transform.position;// CheckPoint position
            transform.rotation = ringBustransform[currentLevel + 1].transform.rotation;// CheckPoint rotation
            psngrTransform[2].transform.position = psngrTransformObj[2].transform.position;
        }
        if (true == col.CompareTag("infStart4"))
        {
            transform.position = ringBustransform[currentLevel + 2].transform.position;// CheckPoint position
            transform.rotation = ringBustransform[currentLevel + 2].transform.rotation;// CheckPoint rotation
            psngrTransform[3].transform.position = psngrTransformObj[3].transform.position;
        }
        if (true == col.CompareTag("infStart5"))
        {
            transform.position = ringBustransform[currentLevel + 3].transform.position;// CheckPoint position
            transform.rotation = ringBustransform[currentLevel + 3].transform.rotation;// CheckPoint rotation
            psngrTransform[4].transform.position = psngrTransformObj[4].transform.position;
        }


        // The infEnd tags continue the same sequence; e.g. infEnd3 at level 11 uses
        // ringBustransform[17] and passenger index 7.
        if (true == col.CompareTag("infEnd1"))
        {
            transform.position = ringBustransform[currentLevel + 4].transform.position;// CheckPoint position
            transform.rotation = ringBustransform[currentLevel + 4].transform.rotation;// CheckPoint rotation
            psngrTransform[5].transform.position = psngrTransformObj[5].transform.position;

        }
        if (true == col.CompareTag("infEnd2"))
        {
            transform.position = ringBustransform[currentLevel + 5].transform.position;// CheckPoint position
            transform.rotation = ringBustransform[currentLevel + 5].transform.rotation;// CheckPoint rotation
            psngrTransform[6].transform.position = psngrTransformObj[6].transform.position;

        }
        if (true == col.CompareTag("infEnd3"))
        {
            transform.position = ringBustransform[currentLevel + 6].transform.position;// CheckPoint position
            transform.rotation = ringBustransform[currentLevel + 6].transform.rotation;// CheckPoint rotation
            psngrTransform[7].transform.position = psngrTransformObj[7].transform.position;

        }
        if (true == col.CompareTag("infEnd4"))
        {
            transform.position = ringBustransform[currentLevel + 7].transform.position;// CheckPoint position
            transform.rotation = ringBustransform[currentLevel + 7].transform.rotation;// CheckPoint rotation
            psngrTransform[8].transform.position = psngrTransformObj[8].transform.position;

        }
        if (true == col.CompareTag("infEnd5"))
        {
            transform.position = ringBustransform[currentLevel + 8].transform.position;// CheckPoint position
            transform.rotation = ringBustransform[currentLevel + 8].transform.rotation;// CheckPoint rotation
            psngrTransform[9].transform.position = psngrTransformObj[9].transform.position;

        }
    }



    /// <summary>
    /// Each Person contact starts a new copy, so repeated contacts each switch cameras 4 seconds
    /// after their own start.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSeconds(4);
        rccCam.SetActive(true);
        Cam2.SetActive(false);

    }
}
