/*
 * Keeps a wheel mesh in step with its WheelCollider every frame. It spins the mesh from rpm and
 * yaws it from steerAngle. It then places the mesh one radius above the ground hit, or at full
 * suspension drop when the downward ray finds nothing.
 */
using UnityEngine;
public class AIWheelScript : MonoBehaviour {
public WheelCollider myWheelCollider;
    Vector3 Temp;
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // rpm / 60 × 360 gives degrees per second. For example, 120 rpm spins the mesh 720 degrees
        // each second.
        transform.Rotate((myWheelCollider.rpm / 60) * 360 * Time.deltaTime, 0, 0);
        Temp = transform.localEulerAngles;
        Temp.y = myWheelCollider.steerAngle - transform.localEulerAngles.z;
        transform.localEulerAngles = Temp;
        RaycastHit TheRayHit;
        Vector3 wheelpos;
        // A ray of radius plus suspensionDistance reaches the farthest point at which the wheel
        // can still touch the ground.
        if(Physics.Raycast(myWheelCollider.transform.position, -myWheelCollider.transform.up, out TheRayHit, myWheelCollider.radius+myWheelCollider.suspensionDistance))
        {
            wheelpos = TheRayHit.point + myWheelCollider.transform.up * myWheelCollider.radius;
        }
        else
        {
            wheelpos = myWheelCollider.transform.position - myWheelCollider.transform.up * myWheelCollider.suspensionDistance;        }
        transform.position = wheelpos;

    
    }
}
