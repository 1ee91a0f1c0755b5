/*
 * Cycles the view each time CameraButton is pressed. CameraFunc advances counter through 1 to 5,
 * then wraps to 0. Values 0 to 3 switch to this object's camera and orbit Truck for 3 seconds, 4
 * shows TopCamera, and 5 returns to Rccmain. Each press disables the button, and an Invoke
 * re-enables it 3.6 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
public class CameraRotation : MonoBehaviour {
    public Transform Truck;
    public bool OnlyOnce;
    public Button CameraButton;
    bool OnlyOnce2;
    public GameObject Rccmain;
    public GameObject TopCamera;
    public Rect Camera;
    public GUIStyle Cameras;
    int counter;
    // Use this for initialization
    void Start () {
        OnlyOnce2 = true;
        OnlyOnce = true;
        Rccmain.SetActive(true);
        gameObject.GetComponent<Camera>().enabled = false;
        TopCamera.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
        
            transform.LookAt(Truck);
            // Orbits at 30 degrees per second only while OnlyOnce is false. StopOrbit sets it back
            // 3 seconds after a press, so one press turns about 90 degrees.
            if (!OnlyOnce)
            {
                transform.RotateAround(Truck.position, Vector3.up, 30 * Time.deltaTime);
            }
        
        
    }

    public void CameraFunc()
    {
        CameraButton.interactable = false;

        // OnlyOnce2 keeps at most one CameraButtonInteractable call pending, however often
        // CameraFunc runs.
        if (OnlyOnce2)
        {
            Invoke("CameraButtonInteractable", 3.6f);
            OnlyOnce2 = false;
        }
        CounterStrike();
        // counter is bumped before these checks. Starting from 0, presses give 1, 2, 3 (orbit),
        // then 4 (top), 5 (Rccmain), then 0 (orbit) again.
        if (counter == 4)
        {
            Rccmain.SetActive(false);
            TopCamera.SetActive(true);
            gameObject.GetComponent<Camera>().enabled = false;
        }
       if (counter == 5)
        {
            Rccmain.SetActive(true);
            TopCamera.SetActive(false);
            gameObject.GetComponent<Camera>().enabled = false;
        }
       else if(counter >= 0 && counter < 4)
        {

            
            
                OnlyOnce = false;
                // Clearing OnlyOnce starts the orbit in Update, and StopOrbit ends it 3 seconds
                // later.
                Invoke("StopOrbit", 3);
            Rccmain.SetActive(false);
            gameObject.GetComponent<Camera>().enabled = true;

        }
    }
    void CounterStrike()
    {
        counter++;
        if (counter > 5)
        {
            counter = 0;
        }
    }

    void StopOrbit()
    {
        OnlyOnce = true;
    }
    void CameraButtonInteractable()
    {
        OnlyOnce2 = true;
        CameraButton.interactable = true;
    }
}
