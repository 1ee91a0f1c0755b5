/*
 * Sets the emission color of a car's two light objects from its controller's pedal inputs every
 * frame. Start enables emission and keeps the left light's current color as the resting color for
 * both lights. Brake input above 0.1 gives the reverse tint and, once the pedal has been held for
 * a second, starts the reverse sound once. Brake input below 0.1 resets the timer and sound and
 * restores the resting color. A later check overrides both branches: with the brake at zero and
 * the handbrake above 0.1, the lights show red.
 */
using UnityEngine;

public class Lights : MonoBehaviour
{
    public GameObject LeftLight;
    public GameObject RightLight;

    Color PreColor;
    Color FinalColor;
    Color FinalReverseColor;

    float Timer;

    public GameObject ReverseSound;
    bool Playonce;

  

	void Start ()
    {

        LeftLight.GetComponent<Renderer>().material.EnableKeyword("_EMISSION");
        RightLight.GetComponent<Renderer>().material.EnableKeyword("_EMISSION");
        PreColor = LeftLight.GetComponent<Renderer>().material.GetColor("_EmissionColor");

        FinalColor = Color.red;
        FinalReverseColor = new Color(0.85f, 0.17f, 0.18f, 0.1f);
        Timer = 1;
        Playonce = true;
	}
	
	
	void Update ()
    {
        // The controller is fetched from this same object, so this component must sit beside an
        // RCCCarControllerV2. An input of exactly 0.1 matches neither branch and leaves the lights
        // and timer unchanged.
        if (gameObject.GetComponent<RCCCarControllerV2>().brakePedalUI.input > 0.1f)
        {
            Timer -= Time.deltaTime;
            // Timer starts at 1 and falls by the frame time, so this fires after about one second
            // of holding.
            if (Timer < 0)
            {
                print("Sound");
                if (Playonce == true)
                {
                    ReverseSound.GetComponent<AudioSource>().Play();
                    Playonce = false;
                }

            }

            print("black");
            LeftLight.GetComponent<Renderer>().material.SetColor("_EmissionColor", FinalReverseColor);
            RightLight.GetComponent<Renderer>().material.SetColor("_EmissionColor", FinalReverseColor);
        }
       

        else if (gameObject.GetComponent<RCCCarControllerV2>().brakePedalUI.input < 0.1f)
        {
            Timer = 1; Playonce = true;
            ReverseSound.GetComponent<AudioSource>().Stop();
            print("black");
            LeftLight.GetComponent<Renderer>().material.SetColor("_EmissionColor", PreColor);
            RightLight.GetComponent<Renderer>().material.SetColor("_EmissionColor", PreColor);
        }


        if (gameObject.GetComponent<RCCCarControllerV2>().brakePedalUI.input == 0 && gameObject.GetComponent<RCCCarControllerV2>().handbrakeUI.input > 0.1f)
        {
            print("red");
            LeftLight.GetComponent<Renderer>().material.SetColor("_EmissionColor", FinalColor);
            RightLight.GetComponent<Renderer>().material.SetColor("_EmissionColor", FinalColor);
        }
        else if (gameObject.GetComponent<RCCCarControllerV2>().brakePedalUI.input == 0 && gameObject.GetComponent<RCCCarControllerV2>().handbrakeUI.input < 0.1f)
        {
            LeftLight.GetComponent<Renderer>().material.SetColor("_EmissionColor", PreColor);
            RightLight.GetComponent<Renderer>().material.SetColor("_EmissionColor", PreColor);
        }
        
    }
}
