/*
 * Freezes this object's Rigidbody while a collider tagged "Traffic" or "ForkLift" lies within 4
 * units in front of one of the three eyes. The Rigidbody is unfrozen only when all three rays
 * miss.
 */
using UnityEngine;
public class CollisionAvoidance : MonoBehaviour {
    RaycastHit Hit;
    RaycastHit Hit2;
    RaycastHit Hit3;
    public Transform Eye;
    public Transform Eye2;
    public Transform Eye3;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Debug rays appear only in the editor and are drawn one unit long, while the casts below
        // reach 4 units.
        Debug.DrawRay(Eye.transform.position, Eye.transform.forward);
        Debug.DrawRay(Eye2.transform.position, Eye2.transform.forward);
        Debug.DrawRay(Eye3.transform.position, Eye3.transform.forward);
        // The casts form an else-if chain, so only the first eye whose ray hits anything is
        // examined. If Eye hits an untagged object, Eye2 and Eye3 are not cast, and isKinematic
        // keeps its previous value.
        if (Physics.Raycast(Eye.transform.position, Eye.transform.forward, out Hit, 4))
        {

            if (Hit.collider.gameObject.tag == "Traffic" || Hit.collider.gameObject.tag == "ForkLift")
            {
                gameObject.GetComponent<Rigidbody>().isKinematic = true;
                print("done");

            }

        }
        else if (Physics.Raycast(Eye2.transform.position, Eye2.transform.forward, out Hit2, 4))
        {
            if (Hit2.collider.gameObject.tag == "Traffic" || Hit2.collider.gameObject.tag == "ForkLift")
            {
                gameObject.GetComponent<Rigidbody>().isKinematic = true;
                print("2done");
            }
        }
        else if (Physics.Raycast(Eye3.transform.position, Eye3.transform.forward, out Hit3, 4))
        {
            if (Hit3.collider.gameObject.tag == "Traffic" || Hit3.collider.gameObject.tag == "ForkLift")
            {
                gameObject.GetComponent<Rigidbody>().isKinematic = true;
                print("2done");
            }
        }
        else
        {
            // Reached only when none of the three rays hit any collider within 4 units.
            gameObject.GetComponent<Rigidbody>().isKinematic = false;
            print("gono");
        }
    }
}
