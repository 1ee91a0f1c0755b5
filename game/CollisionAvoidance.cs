using UnityEngine;
/// <summary>
/// Holds this car still by making it kinematic while a front ray sees Traffic or ForkLift within 4
/// units.
/// </summary>
public class CollisionAvoidance : MonoBehaviour {
    RaycastHit NotHit;
    RaycastHit NotHit2;
    RaycastHit NotHit3;
    public Transform Eye;
    public Transform Eye2;
    public Transform Eye3;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        Debug.DrawRay(Eye.transform.position, Eye.transform.forward);
        Debug.DrawRay(Eye2.transform.position, Eye2.transform.forward);
        Debug.DrawRay(Eye3.transform.position, Eye3.transform.forward);
        // The eyes are tried in order, and only the first ray that hits anything is tag-checked. A
        // hit on any other tag leaves isKinematic as it was.
        if (Physics.Raycast(Eye.transform.position, Eye.transform.forward, out NotHit, 4))
        {

            if (NotHit.collider.gameObject.tag == "Traffic" || NotHit.collider.gameObject.tag == "ForkLift")
            {
                gameObject.GetComponent<Rigidbody>().isKinematic = true;
                print("done");

            }

        }
        else if (Physics.Raycast(Eye2.transform.position, Eye2.transform.forward, out NotHit2, 4))
        {
            if (NotHit2.collider.gameObject.tag == "Traffic" || NotHit2.collider.gameObject.tag == "ForkLift")
            {
                gameObject.GetComponent<Rigidbody>().isKinematic = true;
                print("2done");
            }
        }
        else if (Physics.Raycast(Eye3.transform.position, Eye3.transform.forward, out NotHit3, 4))
        {
            if (NotHit3.collider.gameObject.tag == "Traffic" || NotHit3.collider.gameObject.tag == "ForkLift")
            {
                gameObject.GetComponent<Rigidbody>().isKinematic = true;
                print("2done");
            }
        }
        else
        {
            // The car is released only when none of the three rays hits anything.
            gameObject.GetComponent<Rigidbody>().isKinematic = false;
            print("gono");
        }
    }
}
