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
    }

    public void loadMenu (){
        SceneManager.LoadScene("main");
        // LoadScene takes effect at the end of the frame, so this search still sees current
        // objects; one must carry the "music" tag.
        music = GameObject.FindGameObjectWithTag("music");
        music.GetComponent<AudioSource>().volume = 1;
    }
}
