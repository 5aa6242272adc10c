using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class endlessMode : MonoBehaviour {
    public GameObject music;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void EndlessStart (){
        // The endless mode is level 11 of the gameplay scene.
        PlayerPrefs.SetInt("Level", 11);
        music = GameObject.FindGameObjectWithTag("music");
        music.GetComponent<AudioSource>().volume = 0;
        SceneManager.LoadScene(2);
    }

    public void loadMenu (){
        SceneManager.LoadScene("main");
        // LoadScene takes effect at the end of the frame, so this search still sees current
        // objects; one must carry the "music" tag.
        music = GameObject.FindGameObjectWithTag("music");
        music.GetComponent<AudioSource>().volume = 1;
    }
}
