using UnityEngine;
public class AnimationSpeed : MonoBehaviour {
    public float speedAnim;

	// Use this for initialization
	void Start () {
        // Applied once at start, so later edits to speedAnim have no effect.
        gameObject.GetComponent<Animator>().speed = speedAnim;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
