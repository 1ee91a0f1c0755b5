using UnityEngine;

public class Rott : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // Spins 100 degrees per second around local X, whatever the frame rate.
        transform.Rotate(Vector3.right * Time.deltaTime *100F);

    }
}
