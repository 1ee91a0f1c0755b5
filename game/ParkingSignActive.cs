/*
 * Keeps ParkingSpot inactive until a Player-tagged object enters this trigger, then activates it
 * and removes this object after two seconds.
 */
using UnityEngine;

public class ParkingSignActive : MonoBehaviour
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
