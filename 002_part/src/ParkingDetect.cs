using UnityEngine;

public class ParkingDetect : MonoBehaviour
{
    public bool Parked;
    public GameObject Arrow;
    public GameObject Here;

    void Start()
    {
        Parked = false;
    }

    /// <summary>
    /// Unity calls this for every collider inside the zone each physics step, so any non-Player
    /// overlap clears Parked.
    /// </summary>
    void OnTriggerStay(Collider col)
    {
        // The tag match is exact and case-sensitive.
        if (col.gameObject.tag == "Player")
        {
            Arrow.SetActive(false);
            Here.SetActive(false);
            Parked = true;
        }
        else
        {
            Parked = false;
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            Parked = false;
        }
    }
}
