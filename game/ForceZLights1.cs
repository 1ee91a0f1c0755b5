/*
 * Drives two light objects from the RCCCarControllerV2 on the same GameObject. While the brake
 * pedal input is above 0.1, both lights glow with a yellow-green emission, and after about one
 * second of holding, a sound plays once. Below 0.1 the lights switch off and the sound stops. A
 * second check runs later in the same frame: when the brake input is exactly 0, a handbrake input
 * above 0.1 turns the lights back on in red.
 */
using UnityEngine;

public class ForceZLights1: MonoBehaviour
{
	
	
	public GameObject LeftLight;
	public GameObject RightLight;
	Color FinalColor;
	Color BrakeColor;
	public GameObject ReverseSound;
	/// <summary>
	/// Only the release branch sets this to true, so the sound plays at most once per continuous
	/// press.
	/// </summary>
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
		
		LeftLight.GetComponent<Renderer> ().material.EnableKeyword ("_EMISSION");
		RightLight.GetComponent<Renderer> ().material.EnableKeyword ("_EMISSION");
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (this.gameObject.GetComponent<RCCCarControllerV2> ().brakePedalUI.input > 0.1f)
		{
			
			// At 60 frames per second deltaTime is about 0.0167, so Timer drops below 0 after
			// about 61 frames, roughly one second of holding.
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
			
			LeftLight.GetComponent<Renderer> ().material.SetColor ("_EmissionColor", new Color (0.24f, 255.0f / 255.0f, 0.0f / 255.0f));
			RightLight.GetComponent<Renderer> ().material.SetColor ("_EmissionColor", new Color (0.24f, 255.0f / 255.0f, 0.0f / 255.0f));
			
		} else if (this.gameObject.GetComponent<RCCCarControllerV2> ().brakePedalUI.input < 0.1f)
		{
			// An input of exactly 0.1 matches neither branch, so for that frame the lights, timer
			// and sound keep their previous state.
			Timer = 1;
			ReverseSound.GetComponent<AudioSource> ().Stop ();
			Playonce = true;
			LeftLight.SetActive (false);
			RightLight.SetActive (false);
			
			
		}
		// This runs after the first block, so with the brake at 0 and the handbrake pulled it
		// re-enables the lights that block just turned off.
		if (this.gameObject.GetComponent<RCCCarControllerV2> ().brakePedalUI.input == 0 && this.gameObject.GetComponent<RCCCarControllerV2> ().handbrakeUI.input > 0.1f)
		{
			LeftLight.SetActive (true);
			RightLight.SetActive (true);
			
			LeftLight.GetComponent<Renderer> ().material.SetColor ("_EmissionColor", Color.red);
			RightLight.GetComponent<Renderer> ().material.SetColor ("_EmissionColor", Color.red);
			
		} else if (this.gameObject.GetComponent<RCCCarControllerV2> ().brakePedalUI.input == 0 && this.gameObject.GetComponent<RCCCarControllerV2> ().handbrakeUI.input < 0.1f)
		{
			LeftLight.SetActive (false);
			RightLight.SetActive (false);
			
		}
		
	}
}
