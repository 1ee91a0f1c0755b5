/*
 * Drives a car along a chain of waypoints using wheel colliders. Start collects the descendants of
 * pathGroup into path. Each Update then does two things, in order: GetSteer turns the front wheels
 * toward the current waypoint and moves on to the next one when close enough, and Move sets
 * rear-wheel motor or brake torque from a speed estimate. once and Skidmark are static, so every
 * instance shares them and each Start resets them.
 */
using System.Collections.Generic;
using UnityEngine;
public class AICarScript : MonoBehaviour {

	public Transform pathGroup;
	public float maxSteer = 15.0f;
	public WheelCollider WheelFL;
	public WheelCollider WheelFR;
	public WheelCollider wheelRL;
	public WheelCollider wheelRR;

	public int currentPathObj;
	public float distFromPath;
	public float currentSpeed;
	public float topSpeed;
	public float maxTorque;
	public float BrakeTorque;
	public float decellarationSpeed;
	public static bool once;
	public float timer;
	public Rigidbody rb;

	public GameObject [] Wheel;

	public float step;
	public int change;
	public static bool Skidmark;

	List<Transform> path;
	public Vector3 centerOfMass;

	void Start () {
      step = 5;
      Skidmark = false;
		GetPath();
		GetComponent<Rigidbody>().centerOfMass = centerOfMass;
		once = false;
		timer = 4f;
		rb = gameObject.GetComponent<Rigidbody> ();

	}

	void GetPath(){
		Transform[] pathTransforms = pathGroup.GetComponentsInChildren<Transform>();
		path = new List<Transform>();


		for (int i = 0; i < pathTransforms.Length; i++) 
		{
			// GetComponentsInChildren also returns pathGroup itself. Skipping it leaves only its
			// descendants as waypoints, in the order the call returns them.
			if (pathTransforms [i] != pathGroup.transform) {
				path.Add (pathTransforms [i]);
			}
		}
	}

	void Update () {

		GetSteer ();
		Move ();
	}

	void GetSteer(){

		// The target takes the car's own height, so a height difference to the waypoint does not
		// change the steering. The result is in the car's local space.
		Vector3 relativeVector = transform.InverseTransformPoint (new Vector3(path[currentPathObj].position.x, transform.position.y, path[currentPathObj].position.z));

		// x divided by distance is the sine of the angle to the target, so steering stays within
		// ±maxSteer. For example, a waypoint 3 to the right and 4 ahead gives 15 × 3/5 = 9
		// degrees.
		float newSteer = maxSteer * (relativeVector.x / relativeVector.magnitude);
		WheelFL.steerAngle = newSteer;
		WheelFR.steerAngle = newSteer;

        change= currentPathObj;

		// distFromPath is the arrival radius. Any waypoint closer than this counts as reached.
		if (relativeVector.magnitude <= distFromPath) {
			currentPathObj++;

			// When the car reaches the last waypoint, it is frozen there and the four Wheel
			// visuals stop. Wheel needs four entries that each have AIWheelScript.
			if (currentPathObj == path.Count) {

				currentPathObj = path.Count - 1;
				GetComponent<Rigidbody> ().isKinematic = true;

				for (int i = 0; i < 4; i++) {

					Wheel [i].GetComponent<AIWheelScript>().enabled = false;
				}

			}

		}

	}

	void Move(){


		//comment this to disable ai movement

		currentSpeed = 6 * wheelRL.radius * wheelRL.rpm * 60 / 1000;
		// Speed is estimated from the rear-left wheel alone and rounded to a whole number. For
		// example, radius 0.4 at 500 rpm gives 6 × 0.4 × 500 × 60 / 1000 = 72.
		currentSpeed = Mathf.Round (currentSpeed);

		// At or below topSpeed the rear wheels are driven. Above it, torque is cut and
		// decellarationSpeed is applied as brake torque.
		if (currentSpeed <= topSpeed) {

			//Move
			wheelRL.motorTorque = maxTorque;
			wheelRR.motorTorque = maxTorque;
			wheelRL.brakeTorque = 0;
			wheelRR.brakeTorque = 0;

		}

		else {

			//Don't Move
			wheelRL.motorTorque = 0;
			wheelRR.motorTorque = 0;
			wheelRL.brakeTorque = decellarationSpeed;
			wheelRR.brakeTorque = decellarationSpeed;
		}

	}
}
