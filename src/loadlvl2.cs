using UnityEngine;
using UnityEngine.SceneManagement;

public class loadlvl2 : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void lvl2()
    {
        // The name must match a scene added to Build Settings, or loading fails.
        SceneManager.LoadScene("Level2");
    }
}
