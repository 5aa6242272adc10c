/*
 * Keeps one instance across scene loads: the first survives loading, and later copies destroy
 * their own GameObject in Awake.
 */
using UnityEngine;

public class dontDestroyAudio : MonoBehaviour {

    private static dontDestroyAudio Instance = null;

    void Awake()
    {
        if (Instance != null)
        {
            Destroy(this.gameObject);
        }
        else
        {
            Instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
    }
}
