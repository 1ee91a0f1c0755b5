using UnityEngine;
public class AnimationSpeedWithParking : MonoBehaviour {
    public float speedAnim;
    public GameObject ParkingSign;
    bool Once;
	// Use this for initialization
	void Start () {
        gameObject.GetComponent<Animator>().speed = speedAnim;
        Once = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Unity reports a destroyed ParkingSign as null. The animator then speeds up by one, only
        // once.
        if (ParkingSign == null && Once)
        {
            gameObject.GetComponent<Animator>().speed = speedAnim + 1;
            Once = false;
        }
    }
}
