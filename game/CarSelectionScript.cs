/*
 * Runs the car selection row. Cars sit 20 units apart along x, and the static Counter says which
 * one is in view. NextCar shifts the row 20 units left and wraps back after the fifth car. Every
 * frame, Update stores "Car" as Counter + 1 in PlayerPrefs and enables the select button only if
 * that car is unlocked; otherwise it shows the matching lock object. Select and Back switch
 * panels, and every button handler resets "NextLevel" to 0.
 */
using UnityEngine;
using UnityEngine.UI;
public class CarSelectionScript : MonoBehaviour
{
    public Transform CarSelection;
    Vector3 InitialPosition;
    public static int Counter = 0;
    public GameObject LevelSelectionPanel;
    public GameObject MainPanel;
    public GameObject Cars;
    public GameObject CarSelectionSound;
    public GameObject SelectButton;
    public GameObject Level5;
    public GameObject Level9;
    public GameObject Level12;
    public GameObject Level17;
    private bool setcounter;
    // Use this for initialization

    void Start()
    {
        
        InitialPosition = CarSelection.position;
        // Counter keeps the car chosen before the scene load, so the row starts on that car.
        CarSelection.position = new Vector3(InitialPosition.x - 20 * Counter, InitialPosition.y, InitialPosition.z);
        LevelSelectionPanel.SetActive(false);
        Level5.SetActive(false);
        Level9.SetActive(false);
        Level12.SetActive(false);
        Level17.SetActive(false);
        setcounter = true;
    }

    // Update is called once per frame
    void Update()
    {
        print(Counter);
        if (Counter == 0)
        {
            // The first car needs no unlock key and is always selectable.
            PlayerPrefs.SetInt("Car", 1);
            SelectButton.GetComponent<Button>().interactable = true;
        }
        if (Counter == 1)
        {
            PlayerPrefs.SetInt("Car", 2);
            // GetInt returns 0 for a missing key, so this car counts as locked until "MyCar2" is
            // set to 1.
            if (PlayerPrefs.GetInt("MyCar2") == 1)
            {
                SelectButton.GetComponent<Button>().interactable = true;
            }
            else
            {
                SelectButton.GetComponent<Button>().interactable = false;
                // The lock objects pair with cars as follows: Level5 with car 2, Level9 with car
                // 3, Level12 with car 4 and Level17 with car 5. Each is hidden in its else branch
                // whenever another car is in view.
                Level5.SetActive(true);
            }
        }
        else
        {
           Level5.SetActive(false);
        }
        if (Counter == 2)
        {
            PlayerPrefs.SetInt("Car", 3);
            if (PlayerPrefs.GetInt("MyCar3") == 1)
            {
                SelectButton.GetComponent<Button>().interactable = true;
            }
            else
            {
                SelectButton.GetComponent<Button>().interactable = false;
                Level9.SetActive(true);
            }
        }
        else
        {
            Level9.SetActive(false);
        }
        if (Counter == 3)
        {
            PlayerPrefs.SetInt("Car", 4);
            if (PlayerPrefs.GetInt("MyCar4") == 1)
            {
                SelectButton.GetComponent<Button>().interactable = true;
            }
            else
            {
                SelectButton.GetComponent<Button>().interactable = false;
                Level12.SetActive(true);
            }
        }

        else
        {
            Level12.SetActive(false);
        }
        if(Counter == 4)
        {
            PlayerPrefs.SetInt("Car", 5);
            if (PlayerPrefs.GetInt("MyCar5") == 1)
            {
                SelectButton.GetComponent<Button>().interactable = true;
            }
            else
            {
                SelectButton.GetComponent<Button>().interactable = false;
                Level17.SetActive(true);
            }
        }
        else
        {
            Level17.SetActive(false);
        }
    }
    public void NextCar()
    {
        
        setcounter = false;
        // CarSelectionScriptFalse treats a "NextLevel" other than 1 as a signal to show its
        // selection object.
        PlayerPrefs.SetInt("NextLevel", 0);
        CounterStrike();
        CarSelection.position = new Vector3(CarSelection.position.x - 20, CarSelection.position.y, CarSelection.position.z);
        // InitialPosition was captured before Start's offset, so it is the first car's spot. For
        // example, pressing at Counter 4 gives 5, which resets the row and sets Counter to 0.
        if (Counter > 4)
        {
            CarSelection.position = InitialPosition;
            Counter = 0;
        }
        
    }
    public void Select()
    {
        CarSelectionSound.GetComponent<AudioSource>().Play();
        PlayerPrefs.SetInt("NextLevel", 0);
        LevelSelectionPanel.SetActive(true);
        Cars.SetActive(false);
    }
    public void Back()
    {
        PlayerPrefs.SetInt("NextLevel", 0);
        MainPanel.SetActive(true);
        Cars.SetActive(false);
    }
    void CounterStrike()
    {
        Counter++;
    }
}
