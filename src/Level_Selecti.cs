/*
 * Starts a chosen level from the selection screen: it stores the level number, loads build index 2
 * asynchronously and fills a progress bar and percentage text while loading. It also mutes the
 * music object and calls the ads manager.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level_Selecti : MonoBehaviour {
 
    public GameObject loadingScreen;
    public Slider slider;
    public Text progressText;
    public GameObject music;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void loadLevel(int level)
    {
        PlayerPrefs.SetInt("Level",level);
        StartCoroutine(LoadAsyncronously(2));
        loadingScreen.SetActive(true);

        music = GameObject.FindGameObjectWithTag("music");
        music.GetComponent<AudioSource>().volume = 0;
        // Restores normal time in case the game was paused before this call.
        Time.timeScale = 1;


         AdsManager.Instance.ShowInterstitial();
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.ShowBannerAtTop();
    }
    IEnumerator LoadAsyncronously(int sceneIndex)
    {
        AsyncOperation operation = SceneManager.LoadSceneAsync(sceneIndex);

      while(!operation.isDone)
        {
            // Unity holds progress at 0.9 until the scene activates, so dividing by 0.9 maps
            // loading to 0 to 1; e.g. 0.45 becomes 0.5 and shows 50%.
            float progress = Mathf.Clamp01(operation.progress /0.9f);
            slider.value = progress;
            progressText.text = progress * 100 + "%";
            yield return null;
        }
    }
}
