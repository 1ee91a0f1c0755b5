using UnityEngine;

public class trafficko : MonoBehaviour
{
    public GameObject Car1;
    public GameObject Car2;

    void Awake()
    {
        // Traffic stays hidden until the player reaches this zone.
        Car1.SetActive(false);
        Car2.SetActive(false);
    }
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerEnter(Collider col)
    {
        // Entering again only re-activates the cars; they are never turned off here.
        if (col.gameObject.tag == "Player")
        {
            Car1.SetActive(true);
            Car2.SetActive(true);
        }
    }
}
