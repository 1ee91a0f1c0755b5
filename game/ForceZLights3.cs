/*
 * Lights five objects from the RCCCarControllerV2 on this GameObject. Holding the brake above 0.1
 * gives all five a white emission and, after Timer counts down from 1, plays the sound once.
 * Releasing below 0.1 hides all five and stops the sound. Afterwards in the same frame, a brake
 * input of exactly 0 combined with a handbrake above 0.1 shows them again in grey. Every frame the
 * code looks up the controller and each Renderer again, so it keeps no per-light state beyond the
 * active flag and the material color.
 */
using UnityEngine;

public class ForceZLights3: MonoBehaviour
{


	public GameObject LeftLight;
	public GameObject RightLight;
	public GameObject Light3;
	public GameObject Light4;
	public GameObject Light5;
	Color FinalColor;
	Color BrakeColor;
	public GameObject ReverseSound;
	bool Playonce;
	float Timer;
	// Use this for initialization
	void Start ()
	{
		// Only these two lights are hidden here. Light3 to Light5 keep their scene state until the
		// first Update reaches an off branch.
		LeftLight.SetActive (false);
		RightLight.SetActive (false);
		Timer = 1;
		
		FinalColor = new Color (0.5f, 255.0f / 255.0f, 0.0f / 255.0f);
		BrakeColor = new Color (51.0f / 255.0f, 51.0f / 255.0f, 51.0f / 255.0f);

		// Emission is enabled on all five materials up front so that the later _EmissionColor
		// writes take effect.
		LeftLight.GetComponent<Renderer> ().material.EnableKeyword ("_EMISSION");
		RightLight.GetComponent<Renderer> ().material.EnableKeyword ("_EMISSION");
		Light3.GetComponent<Renderer> ().material.EnableKeyword ("_EMISSION");
		Light4.GetComponent<Renderer> ().material.EnableKeyword ("_EMISSION");
		Light5.GetComponent<Renderer> ().material.EnableKeyword ("_EMISSION");
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (this.gameObject.GetComponent<RCCCarControllerV2> ().brakePedalUI.input > 0.1f)
		{

			// Timer starts at 1 and is reset to 1 on release, so the sound needs about one second
			// of continuous braking.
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
			Light3.SetActive (true);
			Light4.SetActive (true);
			Light5.SetActive (true);
			
			// These colors are written every frame while braking, so they replace the grey left by
			// the handbrake branch.
			LeftLight.GetComponent<Renderer> ().material.SetColor ("_EmissionColor", Color.white);
			RightLight.GetComponent<Renderer> ().material.SetColor ("_EmissionColor", Color.white);
			Light3.GetComponent<Renderer> ().material.SetColor ("_EmissionColor", Color.white);
			Light4.GetComponent<Renderer> ().material.SetColor ("_EmissionColor", Color.white);
			Light5.GetComponent<Renderer> ().material.SetColor ("_EmissionColor", Color.white);
		} else if (this.gameObject.GetComponent<RCCCarControllerV2> ().brakePedalUI.input < 0.1f)
		{
			// An input of exactly 0.1 skips both branches, leaving the lights and the sound as
			// they were.
			Timer = 1;
			ReverseSound.GetComponent<AudioSource> ().Stop ();
			Playonce = true;
			LeftLight.SetActive (false);
			RightLight.SetActive (false);
			Light3.SetActive (false);
			Light4.SetActive (false);
			Light5.SetActive (false);
			
		}
		// A brake input strictly between 0 and 0.1 matches neither branch below, so the lights
		// stay as the first block left them, which is off.
		if (this.gameObject.GetComponent<RCCCarControllerV2> ().brakePedalUI.input == 0 && this.gameObject.GetComponent<RCCCarControllerV2> ().handbrakeUI.input > 0.1f)
		{
			LeftLight.SetActive (true);
			RightLight.SetActive (true);
			Light3.SetActive (true);
			Light4.SetActive (true);
			Light5.SetActive (true);
			
			// Grey marks the handbrake state, white the brake state.
			LeftLight.GetComponent<Renderer> ().material.SetColor ("_EmissionColor", Color.grey);
			RightLight.GetComponent<Renderer> ().material.SetColor ("_EmissionColor", Color.grey);
			Light3.GetComponent<Renderer> ().material.SetColor ("_EmissionColor", Color.grey);
			Light4.GetComponent<Renderer> ().material.SetColor ("_EmissionColor", Color.grey);
			Light5.GetComponent<Renderer> ().material.SetColor ("_EmissionColor", Color.grey);
		} else if (this.gameObject.GetComponent<RCCCarControllerV2> ().brakePedalUI.input == 0 && this.gameObject.GetComponent<RCCCarControllerV2> ().handbrakeUI.input < 0.1f)
		{
			LeftLight.SetActive (false);
			RightLight.SetActive (false);
			Light3.SetActive (false);
			Light4.SetActive (false);
			Light5.SetActive (false);

		}
		
	}
}
