using UnityEngine;

public class SwitchControl : MonoBehaviour {

    public GameObject Steering;
    public GameObject simpleControl;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Each handler shows its own control and hides the other, sets the RCC steeringWheelControl
    /// flag, and stores its argument under its own PlayerPrefs key, clearing the other one.
    /// </summary>
    public void changeControllToSteering(int control)
    {
        PlayerPrefs.SetInt("changeControllToSteering", control);
        PlayerPrefs.SetInt("changeControllToSimple", 0);
        RCCCarControllerV2.Instance.steeringWheelControl = true;
        Steering.SetActive(true);
        simpleControl.SetActive(false);
        Debug.Log("Steering");
    }

    public void changeControllToSimple(int control)
    {
       PlayerPrefs.SetInt("changeControllToSimple", control);
       PlayerPrefs.SetInt("changeControllToSteering", 0);
        Steering.SetActive(false);
        simpleControl.SetActive(true);
        RCCCarControllerV2.Instance.steeringWheelControl = false;
       
    }
}
