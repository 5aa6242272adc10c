using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Hides the lock overlay of every level up to the highest unlocked one.
/// </summary>
public class LevelManagerUnlocked : MonoBehaviour
{
   
        public GameObject[] Lock;
        int flag;
        // Use this for initialization
        int R;
  
    int a=1;

    void Start()
    {

        // The highest of "Unlock" and "reminder" is used, so the unlocked count never goes down.
        R = PlayerPrefs.GetInt("Unlock");
        Debug.Log(PlayerPrefs.GetInt("reminder"));
        flag = PlayerPrefs.GetInt("reminder");
        if (flag <= R) 
        {

            PlayerPrefs.GetInt("reminder");
            flag = R;
        }
        // Starts at 1, so Lock[0] is never hidden; Lock needs at least flag + 1 entries.
        while (a <= flag)
        {
            Debug.Log(flag);
            Lock[a].SetActive(false);        
            a++;
        }
        // Saved back so the count survives even if "Unlock" is lowered later.
        PlayerPrefs.SetInt("reminder",flag);
        Debug.Log(PlayerPrefs.GetInt("reminder")+"Value of Reminder Is Set");
    }

  
}
