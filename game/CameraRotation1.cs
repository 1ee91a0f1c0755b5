/*
 * For the first 6 seconds of play, hides Rotateable, Rccmain and TopCamera every frame. Meanwhile
 * it orbits this object around Truck at 60 degrees per second, always facing it.
 */
using UnityEngine;
public class CameraRotation1 : MonoBehaviour {
    public Transform Truck;
    public GameObject Rccmain;
    public GameObject TopCamera;
    public GameObject Rotateable;
    float Timer = 6f;
    // Use this for initialization
    void Start () {

        Rccmain.SetActive(true);
        gameObject.GetComponent<Camera>().enabled = false;
        TopCamera.SetActive(false);

    }
	
	// Update is called once per frame
	void Update () {
        Timer -= Time.deltaTime;
        // At 60 degrees per second, the 6 seconds come to about one full turn. After that nothing
        // here changes any object.
        if (Timer > 0)
        {
            Rotateable.SetActive(false);
            Rccmain.SetActive(false);
            TopCamera.SetActive(false);
            transform.LookAt(Truck);
            transform.RotateAround(Truck.position, Vector3.up, 60 * Time.deltaTime);
        }
        
    }
    
}
