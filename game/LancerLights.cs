/*
 * Swaps the material on this object's renderer according to the RCCCarControllerV2 on Car. The
 * brake above 0.1 uses BrakeLightsMaterial[1]. The handbrake with the brake at exactly 0 uses [0].
 * Otherwise the cached start material returns. The sound plays once after about one second of
 * braking.
 */
using UnityEngine;

public class LancerLights: MonoBehaviour
{
	
	public Material[] BrakeLightsMaterial;
	Material InitialMaterial;
	
	public GameObject Car;
	public GameObject ReverseSound;
	bool Playonce;
	float Timer;
	// Use this for initialization
	void Start ()
	{
		// Renderer.material gives this renderer's own instance, which is kept here so the release
		// branches can put it back.
		InitialMaterial = GetComponent<Renderer> ().material;
		
		Timer = 1;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Car.GetComponent<RCCCarControllerV2> ().brakePedalUI.input > 0.1f)
		{
			print ("yes");
			// The array needs at least two entries, because index 1 is used for the brake and
			// index 0 for the handbrake.
			GetComponent<Renderer> ().material = BrakeLightsMaterial [1];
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
		} else if (Car.GetComponent<RCCCarControllerV2> ().brakePedalUI.input < 0.1f)
		{
			Timer = 1;
			Playonce = true;
			print ("yes");
			ReverseSound.GetComponent<AudioSource> ().Stop ();
			GetComponent<Renderer> ().material = InitialMaterial;
		}
		if (Car.GetComponent<RCCCarControllerV2> ().brakePedalUI.input == 0 && Car.GetComponent<RCCCarControllerV2> ().handbrakeUI.input>0.1f)
		{
			// This runs after the brake block, so it replaces the material chosen there in the
			// same frame.
			GetComponent<Renderer> ().material = BrakeLightsMaterial [0];
		} else if (Car.GetComponent<RCCCarControllerV2> ().brakePedalUI.input == 0 && Car.GetComponent<RCCCarControllerV2> ().handbrakeUI.input < 0.1f)
		{
			GetComponent<Renderer> ().material = InitialMaterial;
		}
		
	}
}
