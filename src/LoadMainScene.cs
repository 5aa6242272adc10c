/*
 * Returns to the main scene by name when loadMain is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadMainScene : MonoBehaviour {

    public void loadMain()
    {
        SceneManager.LoadScene("main");
    }
}
