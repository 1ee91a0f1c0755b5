/*
 * Enables the car chosen by the saved "Car" preference and ends the run when the Player hits this
 * object. Start clears the shared TouchDetect.ShowGameOver flag, shows Rccpre, hides Pause and
 * restores volume. Update then enables Cars[n-1] for a stored value n from 1 to 5 and keeps it as
 * ActiveCar. A Player collision sets the game-over flag, turns off ActiveCar's steering-wheel
 * control and mutes all audio.
 */
using UnityEngine;

public class ThemPolls : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

        TouchDetect.ShowGameOver = false;
        Rccpre.SetActive(true);
        Pause.SetActive(false);
        // Update picks a car only once because the flag is cleared on the first match, so a stored
        // value of 2 enables Cars[1] a single time.
        SetActiveOnce = true;
        AudioListener.volume = 1f;
    }

    // Update is called once per frame
    void Update()
    {

        if (PlayerPrefs.GetInt("Car") == 1 && SetActiveOnce == true)
        {

            Cars[0].SetActive(true);
            ActiveCar = Cars[0];
            SetActiveOnce = false;
        }


        if (PlayerPrefs.GetInt("Car") == 2 && SetActiveOnce == true)
        {

            Cars[1].SetActive(true);
            ActiveCar = Cars[1];
            SetActiveOnce = false;
        }
        if (PlayerPrefs.GetInt("Car") == 3 && SetActiveOnce == true)
        {

            Cars[2].SetActive(true);
            ActiveCar = Cars[2];
            SetActiveOnce = false;
        }
        if (PlayerPrefs.GetInt("Car") == 4 && SetActiveOnce == true)
        {

            Cars[3].SetActive(true);
            ActiveCar = Cars[3];
            SetActiveOnce = false;
        }
        if (PlayerPrefs.GetInt("Car") == 5 && SetActiveOnce == true)
        {

            Cars[4].SetActive(true);
            ActiveCar = Cars[4];
            SetActiveOnce = false;
        }

    }


    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Player")
        {
            TouchDetect.ShowGameOver = true;
            ActiveCar.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
            AudioListener.volume = 0f;

        }

    }




    public GameObject Rccpre;
    public GameObject Pause;
    bool SetActiveOnce;


    GameObject ActiveCar;
    public GameObject[] Cars;






}
