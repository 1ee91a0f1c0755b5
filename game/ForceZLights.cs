/*
 * Drives two light objects and a sound each frame from RCCCarControllerV2's brake and handbrake UI
 * inputs. A brake input above 0.1 lights both in BrakeColor and, after 1 second held, plays
 * ReverseSound once. A brake input below 0.1 resets the timer and the play flag, hides the lights
 * and stops the sound. With brake exactly 0, a handbrake input above 0.1 lights them in FinalColor
 * and a lower one hides them. Because the handbrake block runs second, it overrides the brake
 * block on the same frame.
 */
using UnityEngine;
public class ForceZLights : MonoBehaviour
{
    public GameObject LeftLight;
    public GameObject RightLight;
    Color FinalColor;
    Color BrakeColor;
    public GameObject ReverseSound;
    bool Playonce;
    float Timer;
    // Use this for initialization
    void Start()
    {
        LeftLight.SetActive(false);
        RightLight.SetActive(false);
        FinalColor = new Color(0.5f, 1, 0);
        BrakeColor = new Color(0.2f, 0.2f, 0.2f);
        Timer = 1;
        Playonce = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.GetComponent<RCCCarControllerV2>().brakePedalUI.input > 0.1f)
        {
            // Timer counts down from 1 only while the brake is held. At 60 frames per second, the
            // sound starts after about 60 frames.
            Timer -= Time.deltaTime;
            if(Timer < 0)
            {
                print("Sound");
                // Playonce stops Play from restarting the clip on every frame past the delay.
                if (Playonce)
                {
                    ReverseSound.GetComponent<AudioSource>().Play();
                    Playonce = false;
                }
                
            }
            
            LeftLight.SetActive(true);
            RightLight.SetActive(true);
            // Renderer.material gives each renderer its own material instance, so the colour
            // change affects only that light.
            LeftLight.GetComponent<Renderer>().material.SetColor("_EmissionColor", BrakeColor);
            RightLight.GetComponent<Renderer>().material.SetColor("_EmissionColor", BrakeColor);
        }
        else if (gameObject.GetComponent<RCCCarControllerV2>().brakePedalUI.input < 0.1f)
        {
            // A brake input of exactly 0.1 matches neither branch, so the timer and lights keep
            // their current state.
            Timer = 1;
            Playonce = true;
            LeftLight.SetActive(false);
            RightLight.SetActive(false);
            ReverseSound.GetComponent<AudioSource>().Stop();
        }
        // A brake input between 0 and 0.1 matches neither handbrake branch, so the lights stay as
        // the brake block left them.
        if (gameObject.GetComponent<RCCCarControllerV2>().brakePedalUI.input == 0 && gameObject.GetComponent<RCCCarControllerV2>().handbrakeUI.input > 0.1F)
        {
            LeftLight.SetActive(true);
            RightLight.SetActive(true);
            LeftLight.GetComponent<Renderer>().material.SetColor("_EmissionColor", FinalColor);
            RightLight.GetComponent<Renderer>().material.SetColor("_EmissionColor", FinalColor);
        }
        else if (gameObject.GetComponent<RCCCarControllerV2>().brakePedalUI.input == 0 && gameObject.GetComponent<RCCCarControllerV2>().handbrakeUI.input < 0.1F)
        {
            LeftLight.SetActive(false);
            RightLight.SetActive(false);
        }
    }
}
