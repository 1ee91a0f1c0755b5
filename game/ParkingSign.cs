/*
 * Hides the parking spot until a Player-tagged collider enters this trigger, then shows the spot
 * and destroys this object two seconds later.
 */
using UnityEngine;

public class ParkingSign : MonoBehaviour
{
    public GameObject ParkingSpot;

	void Start ()
    {
        ParkingSpot.SetActive(false);
	}
	

	void Update ()
    {
	
	}
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            ParkingSpot.SetActive(true);
            Destroy(gameObject, 2f);
        }
    }
}
