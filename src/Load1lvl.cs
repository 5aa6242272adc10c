using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads "Level1" as soon as its scene starts.
/// </summary>
public class Load1lvl : MonoBehaviour {

	// Use this for initialization
	void Start () {

        lvl1();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void lvl1()
    {
        SceneManager.LoadScene("Level1");
    }
}
