/*
 * Menu button handlers: two swap the current panel for the next panel or the mode panel, and two
 * open store pages through Application.OpenURL.
 */
using UnityEngine;

public class nextPanel : MonoBehaviour {
	public GameObject panel;
	public GameObject nextpanel;
	public GameObject modePanel;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void nextButton(){
		panel.SetActive(false);
		nextpanel.SetActive(true);

	}

		/// <summary>
		/// Hides panel and shows modePanel, leaving nextpanel as it is.
		/// </summary>
		public void nextModeButton(){
		panel.SetActive(false);
		modePanel.SetActive(true);

	}

	public void RateUs(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
	}

	public void More(){
		Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
	}
}
