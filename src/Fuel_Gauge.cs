using UnityEngine;
using UnityEngine.UI;

public class Fuel_Gauge : MonoBehaviour
{
    public static Fuel_Gauge Instance { get; set; }

    public Image fuelbar;
    //fuel used per second
    public float speed = 0.01f;

    // Start is called before the first frame update
    void Start()
    {
        Instance = this;
    }

    // Update is called once per frame
    void Update()
    {
        // Drains while enabled; infintyRings and infintyEndRings fill it back to 1.
        fuelbar.fillAmount = Mathf.Clamp01(fuelbar.fillAmount - Time.deltaTime * speed);
    }
}
