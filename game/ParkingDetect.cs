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
    /// Unity calls this for every collider inside the zone each physics step. Only the Player sets
    /// Parked, and only its leaving clears it, so other overlaps leave Parked as it is.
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
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            Parked = false;
        }
    }
}
