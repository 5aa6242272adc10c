using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadMainScene : MonoBehaviour {

    public void loadMain()
    {
        // Scene names are matched exactly, so "Main" must be the real name; loadMenu in
        // LoadGameScene uses "main".
        SceneManager.LoadScene("Main");
    }
}
