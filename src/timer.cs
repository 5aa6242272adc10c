/*
 * Counts a whole-second countdown down from the saved Timer preference and, when it reaches zero,
 * switches the scene to its failed state once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using DG.Tweening;

public class timer : MonoBehaviour
{

    public GameObject lvlFailed;
    public static timer Instance { get; set; }
    
    public int timeLeft;

    public Text countdowntext;
    
    public GameObject timerr;
    public GameObject miniMap;
    public GameObject pauseBtn;
    public GameObject lvlFailMusic;
    public GameObject lvlMusic;
    public GameObject metro;

    /// <summary>
    /// Keeps the failure block from repeating every frame while timeLeft stays at or below zero.
    /// </summary>
    private bool failed;



    // Start is called before the first frame update
    void Start()
    {
        Instance = this;
        // GetInt returns 0 when the key is missing, so Update fails on the first frame unless
        // something raises timeLeft first.
        timeLeft = PlayerPrefs.GetInt("Timer");

        StartCoroutine("LoseTime");
        


    }

    // Update is called once per frame
    void Update()
    {
        countdowntext.text = ("" + timeLeft); //prefab over text , every time count down reduce

        if (timeLeft <= 0 && !failed)
        {
            failed = true;
            StopCoroutine("LoseTime");
            lvlFailed.SetActive(true);
            timerr.SetActive(false);
            miniMap.SetActive(false);
            pauseBtn.SetActive(false);
            lvlFailMusic.GetComponent<AudioSource>().Play();
            lvlFailMusic.GetComponent<AudioSource>().mute = false;
            lvlMusic.GetComponent<AudioSource>().mute = true;
            Destroy(metro);

        }
    } 
  

    IEnumerator LoseTime()
    {
        while (true)
        {
            // Waits before each decrement, so 100 reaches 0 after about 100 seconds.
            yield return new WaitForSeconds(1);
            timeLeft--;
        }
    }

  
}
