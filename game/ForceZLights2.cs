/*
 * Switches two light objects from the brake and handbrake inputs of the RCCCarControllerV2 on this
 * GameObject, tinting their material _Color green whenever they are lit. Holding the brake above
 * 0.1 counts Timer down from 1 and plays the sound once Timer goes negative. Dropping below 0.1
 * resets the timer, stops the sound and hides the lights. The handbrake block runs afterwards and
 * applies only when the brake input is exactly 0, so within a frame its result overrides the first
 * block.
 */
using UnityEngine;

public class ForceZLights2: MonoBehaviour
{

	public GameObject LeftLight;
	public GameObject RightLight;
	Color FinalColor;
	Color BrakeColor;
	public GameObject ReverseSound;
	bool Playonce;
	float Timer;
	// Use this for initialization
	void Start ()
	{
		LeftLight.SetActive (false);
		RightLight.SetActive (false);
		Timer = 1;
		
		FinalColor = new Color (0.5f, 255.0f / 255.0f, 0.0f / 255.0f);
		BrakeColor = new Color (51.0f / 255.0f, 51.0f / 255.0f, 51.0f / 255.0f);

		// Update writes _Color, not _EmissionColor, so the visible tint comes from the base color.
		LeftLight.GetComponent<Renderer> ().material.EnableKeyword ("_EMISSION");
		RightLight.GetComponent<Renderer> ().material.EnableKeyword ("_EMISSION");

	}
	
	// Update is called once per frame
	void Update ()
	{
		if (this.gameObject.GetComponent<RCCCarControllerV2> ().brakePedalUI.input > 0.1f)
		{

			Timer -= Time.deltaTime;
			if (Timer < 0)
			{
				print ("Sound");
				if (Playonce)
				{
					ReverseSound.GetComponent<AudioSource> ().Play ();
					Playonce = false;
				}
			}
			LeftLight.SetActive (true);
			RightLight.SetActive (true);
			
			// The brake and the handbrake use the same green, so the two states look the same on
			// these lights.
			LeftLight.GetComponent<Renderer> ().material.SetColor ("_Color", (Color.green));
			RightLight.GetComponent<Renderer> ().material.SetColor ("_Color", (Color.green));
			
		} else if (this.gameObject.GetComponent<RCCCarControllerV2> ().brakePedalUI.input < 0.1f)
		{
			// Setting Playonce to true re-arms the one-shot sound for the next press held longer
			// than one second.
			Timer = 1;
			ReverseSound.GetComponent<AudioSource> ().Stop ();
			Playonce = true;
			LeftLight.SetActive (false);
			RightLight.SetActive (false);


		}
		if (this.gameObject.GetComponent<RCCCarControllerV2> ().brakePedalUI.input == 0 && this.gameObject.GetComponent<RCCCarControllerV2> ().handbrakeUI.input > 0.1f)
		{
			LeftLight.SetActive (true);
			RightLight.SetActive (true);
			
			LeftLight.GetComponent<Renderer> ().material.SetColor ("_Color", (Color.green));
			RightLight.GetComponent<Renderer> ().material.SetColor ("_Color", (Color.green));
			
		} else if (this.gameObject.GetComponent<RCCCarControllerV2> ().brakePedalUI.input == 0 && this.gameObject.GetComponent<RCCCarControllerV2> ().handbrakeUI.input < 0.1f)
		{
			LeftLight.SetActive (false);
			RightLight.SetActive (false);

		}
		
	}
}
