using UnityEngine;
using UnityEngine.UI;


public class Steer : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Needs an RCCCarControllerV2 on this same object to turn on wheel steering.
        gameObject.GetComponent<RCCCarControllerV2>().steeringWheelControl=true; 

    }

    // Update is called once per frame
    void Update()
    {
       
     
     
    }



 
}
