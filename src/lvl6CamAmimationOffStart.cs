using UnityEngine;

public class lvl6CamAmimationOffStart : MonoBehaviour
{

    public GameObject cam;
    public GameObject lvl6StratCam;
    // Use this for initialization
    void Start()
    {

        // Runs once at scene start, leaving lvl6StratCam active in place of cam.
        cam.SetActive(false);
        lvl6StratCam.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
