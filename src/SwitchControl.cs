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
    /// Both handlers hide Steering and show simpleControl. Only the RCC steeringWheelControl flag
    /// differs, and each stores its argument under its own PlayerPrefs key.
    /// </summary>
    public void changeControllToSteering(int a)
    {
        PlayerPrefs.SetInt("changeControllToSteering", a);
        RCCCarControllerV2.Instance.steeringWheelControl = true;
        Steering.SetActive(false);
        simpleControl.SetActive(true);
        Debug.Log("Steering");
    }

    public void changeControllToSimple(int a)
    {
       PlayerPrefs.SetInt("changeControllToSimple", a);
        Steering.SetActive(false);
        simpleControl.SetActive(true);
        RCCCarControllerV2.Instance.steeringWheelControl = false;
       
    }
}
