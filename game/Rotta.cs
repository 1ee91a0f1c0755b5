using UnityEngine;


public class Rotta : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        Time.timeScale = 1F;
    }

    // Update is called once per frame
    void Update()
    {
        // Steps 0.07 units forward each frame; at 60 fps that is 4.2 units per second.
        transform.Translate(Vector3.forward * 0.07F);
    }
}
