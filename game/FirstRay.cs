/*
 * Sets the public RayHit flag each frame to whether the nearest collider within 3 units straight
 * ahead is tagged "Parking".
 */
using UnityEngine;
public class FirstRay : MonoBehaviour {
   
    RaycastHit Hit;
    public bool RayHit;
    // Use this for initialization
    void Start () {
        RayHit = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Only the nearest hit is checked, so a closer untagged collider hides a Parking object
		// behind it and gives false.
		if(Physics.Raycast(transform.position,transform.forward,out Hit, 3))
        {
            if (Hit.collider.gameObject.tag == "Parking")
            {
                print("Rayhittrue");
                RayHit = true;
            }
            else
            {
                RayHit = false;
            }
        }
        else
        {
            RayHit = false;      
        }
	}
}
