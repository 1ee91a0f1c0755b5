// Stand-in for the car-controller asset: RCCCarControllerV2 on each car, and the brake and
// handbrake pedal controls of its driving screen. Driving itself is not rebuilt.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public bool steeringWheelControl;
    public RCCPedalUI brakePedalUI;
    public RCCPedalUI handbrakeUI;
}

// A pedal on the driving screen: input is how far it is pressed, 0 to 1 (set by the host, as a finger would).
public class RCCPedalUI : MonoBehaviour
{
    public float input;
}
