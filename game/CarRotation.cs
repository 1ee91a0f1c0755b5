/*
 * Lets a one-finger drag spin the displayed car about the world up axis. Each frame it finds the
 * car by name from CarSelectionScript.Counter (0 to 4). A moving touch then rotates that car by
 * its horizontal drag times RotationSpeed.
 */
using UnityEngine;
using UnityEngine.UI;
public class CarRotation : MonoBehaviour
{
    GameObject Car;
    int Mask;
    RaycastHit Hit;
    Transform cam;
    bool Rotating;
    public float RotationSpeed;
    public GameObject Select;
    // Use this for initialization
    void Start()
    {
        Rotating = false;
        Mask = 1 << LayerMask.NameToLayer("Cars");
        cam = Camera.main.transform;
    }

    // Update is called once per frame
    void Update()
    {
        // If Counter is outside 0 to 4, Car keeps whatever it was last set to.
        if (CarSelectionScript.Counter == 0)
        {
            Car = GameObject.Find("MURCIELAGO640");
        }
        if (CarSelectionScript.Counter == 1)
        {
            Car = GameObject.Find("Car-2");
        }
        if (CarSelectionScript.Counter == 2)
        {
            Car = GameObject.Find("ForceZ");
        }

        if (CarSelectionScript.Counter == 3)
        {
            Car = GameObject.Find("california");
        }

        if (CarSelectionScript.Counter == 4)
        {
            Car = GameObject.Find("LANCEREVOX");
        }
        if (Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);
            print("ea");
            // Drags with two or more fingers are ignored.
            if (Input.touchCount == 1)
            {
                if (touch.phase == TouchPhase.Began)
                {
                    Rotating = false;
                }
                if (touch.phase == TouchPhase.Moved)
                {
                    // The sign is negated, so a rightward drag gives a negative yaw. For example,
                    // 10 pixels at RotationSpeed 0.5 turns the car −5 degrees.
                    Car.transform.Rotate(0, -touch.deltaPosition.x * RotationSpeed, 0, Space.World);
                    Rotating = true;
                }
            }
        }
        else
        {
            print("NotHittinf");
        }


    }
}
