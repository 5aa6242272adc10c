/*
 * Provides menu buttons that return to the level selection or main scene at full music volume, and
 * a restart that reloads build index 2 asynchronously behind a loading screen.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class LoadGameScene : MonoBehaviour {

    public GameObject loadingScreen;
    public Slider slider;
    public GameObject music;
    // Use this for initialization
    void Start () {

        Time.timeScale = 1;
    }
  

    public void loadGameScene()
    {
        // LoadScene finishes in a later frame, so the music lookup below still runs in the current
        // scene; a missing music tag makes the next line throw.
        SceneManager.LoadScene("LevelSelection");
        music = GameObject.FindGameObjectWithTag("music");
        music.GetComponent<AudioSource>().volume = 1;
   
    }
    public void loadMenu()
    {
        SceneManager.LoadScene("main");
        music = GameObject.FindGameObjectWithTag("music");
        music.GetComponent<AudioSource>().volume = 1;
    }
    public void restart()
    {
       
        loadingScreen.SetActive(true);
        // Index 2 is the scene Level_Selecti loads, so the stored Level is replayed.
        StartCoroutine(LoadAsyncronously(2));

      



    }
  IEnumerator LoadAsyncronously(int sceneIndex)
    {
        AsyncOperation operation = SceneManager.LoadSceneAsync(sceneIndex);

        while (!operation.isDone)
        {
            float progress = Mathf.Clamp01( operation.progress / 0.9f);
            slider.value = progress;
            yield return null;
        }
    }


}
