using UnityEngine;

public class muteButton : MonoBehaviour
{
    public GameObject soundBtn;
    public GameObject muteBtn;

    // Use this for initialization
    void Start()
    {

        //which ever current state is I set it to previously

        if (PlayerPrefs.GetInt("Mute") == 1)
        {

            // Mute key: 1 muted, 2 sound on; the default 0 leaves buttons and volume as placed in
            // the scene.
            mute();

        }

        else if (PlayerPrefs.GetInt("Mute") == 2)
        {
            sound();
        }

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void mute()
    {
        PlayerPrefs.SetInt("Mute", 1);
        soundBtn.SetActive(false);
        muteBtn.SetActive(true);
        // AudioListener.volume is global, so every audio source is silenced, not just the music.
        AudioListener.volume = 0.0f;

    }

    public void sound()
    {
        PlayerPrefs.SetInt("Mute", 2);
        soundBtn.SetActive(true);
        muteBtn.SetActive(false);
        AudioListener.volume = 1.0f;


    }
}
