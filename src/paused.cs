/*
 * Pauses and resumes play from UI buttons. Pause freezes time and hides the timer, the controls
 * and the pause button; Unpause restores them, picks steering or simple controls from saved
 * settings, and keeps the timer hidden in levels 11 and 13.
 */
using UnityEngine;

public class paused : MonoBehaviour {
	public bool pausedd;
	public GameObject pausee;


	public GameObject steering;
	public GameObject simpleControl;

	public GameObject pausebutton; 

	public  GameObject timer;

	int level;

	int control;
	// Use this for initialization
	void Start () {
		pausedd = false;
		
	}

	void OnEnable(){
        // Each enable moves the banner ad to the top.
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.ShowBannerAtTop();
    }
	
	// Update is called once per frame
	void Update () {
		
	}
	public void pause(){
	// A timeScale of 0 halts scaled time, so physics and timed waits stop until Unpause sets it
	// back to 1.
	Time.timeScale = 0;
	pausee.SetActive(true);
	this.timer.SetActive(false);
	steering.SetActive(false);
	simpleControl.SetActive(false);
	pausebutton.SetActive(false);
	RCCCarControllerV2.Instance.steeringWheelControl = false;
		
}
	public void Unpause(){
		control = PlayerPrefs.GetInt("changeControllToSteering");

		// A 0 for the steering key falls back to the simple key's value.
		if (control == 0)
		{
			control = PlayerPrefs.GetInt("changeControllToSimple");
		}

		// 1 shows steering, 2 shows simpleControl; any other value leaves both controls hidden
		// after pause.
		if(control==1)
		{
			steering.SetActive(true);
			simpleControl.SetActive(false);
		}

		if (control == 2)
		{
			steering.SetActive(false);
			simpleControl.SetActive(true);
		}


		Time.timeScale = 1;
		pausee.SetActive(false);
		this.timer.SetActive(true);
		pausebutton.SetActive(true);
		// True for every control value except 2; for example, 0 or 1 gives true.
		RCCCarControllerV2.Instance.steeringWheelControl = control != 2;



		level = PlayerPrefs.GetInt("Level");
		if(level==11)
		{
			this.timer.SetActive(false);
		}

		if(level==13)
		{
			this.timer.SetActive(false);
		}
	
}
}
