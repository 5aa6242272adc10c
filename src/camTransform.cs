/*
 * Moves and turns the camera once at start to a preset pose chosen by the saved level.
 */
using UnityEngine;

using UnityEngine.SceneManagement;


public class camTransform : MonoBehaviour
{
    /// <summary>
    /// Pose anchors indexed by level minus one, so levels 1 through 9 need entries 0 through 8.
    /// </summary>
    public GameObject[] Cam_Position;
    /// <summary>
    /// Set and used only in Start.
    /// </summary>
    int level;

    // Use this for initialization
    void Start()
    {

        // A missing key reads as 0, which matches none of the branches below.
        level = PlayerPrefs.GetInt("Level"); //it will return you the current Level

        // Each branch copies its anchor's position and rotation; for example, level 3 uses
        // Cam_Position[2]. Levels outside 1 to 9, such as 11, keep the camera's scene pose.
        if (level == 1)
        {
            transform.position = Cam_Position[level - 1].transform.position;
            transform.rotation = Cam_Position[level - 1].transform.rotation;

        }
        if (level == 2)
        {
            transform.position = Cam_Position[level - 1].transform.position;
            transform.rotation = Cam_Position[level - 1].transform.rotation;
        }
        if (level == 3)
        {
            transform.position = Cam_Position[level - 1].transform.position;
            transform.rotation = Cam_Position[level - 1].transform.rotation;
        }
        if (level == 4)
        {
            transform.position = Cam_Position[level - 1].transform.position;
            transform.rotation = Cam_Position[level - 1].transform.rotation;
        }
        if (level == 5)
        {
            transform.position = Cam_Position[level - 1].transform.position;
            transform.rotation = Cam_Position[level - 1].transform.rotation;
        }
        if (level == 6)
        {
            transform.position = Cam_Position[level - 1].transform.position;
            transform.rotation = Cam_Position[level - 1].transform.rotation;
        }
        if (level == 7)
        {
            transform.position = Cam_Position[level - 1].transform.position;
            transform.rotation = Cam_Position[level - 1].transform.rotation;
        }
        if (level == 8)
        {
            transform.position = Cam_Position[level - 1].transform.position;
            transform.rotation = Cam_Position[level - 1].transform.rotation;
        }
        if (level == 9)
        {
            transform.position = Cam_Position[level - 1].transform.position;
            transform.rotation = Cam_Position[level - 1].transform.rotation;
        }

    }
}
