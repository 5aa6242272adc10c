// Stand-in for the car-controller package: only the flag the scripts set; it drives nothing.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public static RCCCarControllerV2 Instance;
    public bool steeringWheelControl;

    void Awake()
    {
        Instance = this;
    }
}
