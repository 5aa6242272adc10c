using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Hides the lock overlay of every level up to the highest unlocked one.
/// </summary>
public class LevelManagerUnlocked : MonoBehaviour
{
   
        public GameObject[] Lock;
        int highest;
        // Use this for initialization
        int unlock;
  
    int level=1;

    void Start()
    {

        // The highest of "Unlock" and "reminder" is used, so the unlocked count never goes down.
        unlock = PlayerPrefs.GetInt("Unlock");
        Debug.Log(PlayerPrefs.GetInt("reminder"));
        highest = PlayerPrefs.GetInt("reminder");
        if (highest <= unlock) 
        {

            highest = unlock;
        }
        // Starts at 1, so Lock[0] is never hidden; Lock needs at least highest + 1 entries.
        while (level <= highest)
        {
            Debug.Log(highest);
            Lock[level].SetActive(false);        
            level++;
        }
        // Saved back so the count survives even if "Unlock" is lowered later.
        PlayerPrefs.SetInt("reminder",highest);
        Debug.Log(PlayerPrefs.GetInt("reminder")+"Value of Reminder Is Set");
    }

  
}
