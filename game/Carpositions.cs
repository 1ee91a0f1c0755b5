/*
 * Activates the car chosen in PlayerPrefs and moves it to the start point of the current level.
 * Update first maps "Car" (1 to 5) to an entry of Cars: it activates that entry, keeps it as
 * ActiveCar and shows its button. It then maps "Level" (1 to 20) to Carplacements[Level − 1] and
 * copies that marker's position and rotation onto ActiveCar. Each step is guarded by its own flag,
 * so it runs one time per instance, and later changes to those PlayerPrefs values are ignored. The
 * level step uses ActiveCar, so it relies on the car step having run in the same frame or earlier.
 */
using UnityEngine;
public class Carpositions : MonoBehaviour {
    /// <summary>
    /// Indexed by the "Car" value minus one, so five entries are read.
    /// </summary>
    public GameObject[] Cars;
    GameObject ActiveCar;
    /// <summary>
    /// Indexed by the "Level" value minus one, so twenty entries are read.
    /// </summary>
    public Transform[] Carplacements;
    /// <summary>
    /// Stays true until a level placement happens. It then stays false, so the car is not snapped
    /// back every frame.
    /// </summary>
    bool Onlyonce;
    public GameObject MurcielagoButton;
    public GameObject Car2Button;
    public GameObject LancerButton;
    public GameObject CalifButton;
    public GameObject ForceButton;
    /// <summary>
    /// Stays true until a car has been chosen.
    /// </summary>
    bool SetActiveOnce;
    void Start () {
        SetActiveOnce = true;
        // All five buttons start hidden, so only the chosen car's button becomes visible.
        MurcielagoButton.SetActive(false);
        Car2Button.SetActive(false);
        LancerButton.SetActive(false);
        CalifButton.SetActive(false);
        ForceButton.SetActive(false);
        Onlyonce = true;

    }
	
	// Update is called once per frame
	void Update () {
        // If "Car" is missing it reads as 0, no branch matches and SetActiveOnce stays true. The
        // check then repeats every frame until a value from 1 to 5 appears.
        if (PlayerPrefs.GetInt("Car") == 1 && SetActiveOnce)
        {
            // Only the chosen car is activated here. The other entries keep whatever active state
            // the scene gives them.
            Cars[0].SetActive(true);
            ActiveCar = Cars[0];
            MurcielagoButton.SetActive(true);
            SetActiveOnce = false;
        }
        if (PlayerPrefs.GetInt("Car") == 2 && SetActiveOnce)
        {
            Cars[1].SetActive(true);
            ActiveCar = Cars[1];
            Car2Button.SetActive(true);
            SetActiveOnce = false;
        }
        // The button order differs from the field order: car 3 pairs with ForceButton.
        if (PlayerPrefs.GetInt("Car") == 3 && SetActiveOnce)
        {
            Cars[2].SetActive(true);
            ActiveCar = Cars[2];
            ForceButton.SetActive(true);
            SetActiveOnce = false;
        }
        // Car 4 pairs with CalifButton.
        if (PlayerPrefs.GetInt("Car") == 4 && SetActiveOnce)
        {
            Cars[3].SetActive(true);
            ActiveCar = Cars[3];
            CalifButton.SetActive(true);
            SetActiveOnce = false;
        }
        // Car 5 pairs with LancerButton, and index 4 is the last entry of Cars.
        if (PlayerPrefs.GetInt("Car") == 5 && SetActiveOnce)
        {
            Cars[4].SetActive(true);
            ActiveCar = Cars[4];
            LancerButton.SetActive(true);
            SetActiveOnce = false;
        }

        //CarPositionsOnLevels

    if (PlayerPrefs.GetInt("Level") == 1 && Onlyonce)
    {
            // Level 1 uses Carplacements[0]. Copying the rotation as well makes the car face the
            // way its marker faces.
            ActiveCar.transform.position = Carplacements[0].position;
            ActiveCar.transform.rotation = Carplacements[0].rotation;

            // Clearing the flag lets the car drive away from the marker instead of being reset on
            // later frames.
            Onlyonce = false;
    }
    if (PlayerPrefs.GetInt("Level") == 2 && Onlyonce)
    {
            ActiveCar.transform.position = Carplacements[1].position;
            ActiveCar.transform.rotation = Carplacements[1].rotation;

            Onlyonce = false;
    }
    if (PlayerPrefs.GetInt("Level") == 3 && Onlyonce)
    {
            ActiveCar.transform.position = Carplacements[2].position;
            ActiveCar.transform.rotation = Carplacements[2].rotation;

            Onlyonce = false;
    }
    if (PlayerPrefs.GetInt("Level") == 4 && Onlyonce)
    {
            ActiveCar.transform.position = Carplacements[3].position;
            ActiveCar.transform.rotation = Carplacements[3].rotation;

            Onlyonce = false;
    }

    // Level 5 uses index 4. The same Level − 1 rule holds for every branch.
    if (PlayerPrefs.GetInt("Level") == 5 && Onlyonce)
    {
            ActiveCar.transform.position = Carplacements[4].position;
            ActiveCar.transform.rotation = Carplacements[4].rotation;

            Onlyonce = false;
    }
    if (PlayerPrefs.GetInt("Level") == 6 && Onlyonce)
    {
            ActiveCar.transform.position = Carplacements[5].position;
            ActiveCar.transform.rotation = Carplacements[5].rotation;

            Onlyonce = false;
    }
    if (PlayerPrefs.GetInt("Level") == 7 && Onlyonce)
    {
            ActiveCar.transform.position = Carplacements[6].position;
            ActiveCar.transform.rotation = Carplacements[6].rotation;

            Onlyonce = false;
    }
    if (PlayerPrefs.GetInt("Level") == 8 && Onlyonce)
    {
            ActiveCar.transform.position = Carplacements[7].position;
            ActiveCar.transform.rotation = Carplacements[7].rotation;

            Onlyonce = false;
    }
    if (PlayerPrefs.GetInt("Level") == 9 && Onlyonce)
    {
            ActiveCar.transform.position = Carplacements[8].position;
            ActiveCar.transform.rotation = Carplacements[8].rotation;

            Onlyonce = false;
    }
    if (PlayerPrefs.GetInt("Level") == 10 && Onlyonce)
    {
            ActiveCar.transform.position = Carplacements[9].position;
            ActiveCar.transform.rotation = Carplacements[9].rotation;

            Onlyonce = false;
    }
    if (PlayerPrefs.GetInt("Level") == 11 && Onlyonce)
    {
            ActiveCar.transform.position = Carplacements[10].position;
            ActiveCar.transform.rotation = Carplacements[10].rotation;

            Onlyonce = false;
    }

    // Level 12 uses index 11.
    if (PlayerPrefs.GetInt("Level") == 12 && Onlyonce)
    {
            ActiveCar.transform.position = Carplacements[11].position;
            ActiveCar.transform.rotation = Carplacements[11].rotation;

            Onlyonce = false;
    }
    if (PlayerPrefs.GetInt("Level") == 13 && Onlyonce)
    {
            ActiveCar.transform.position = Carplacements[12].position;
            ActiveCar.transform.rotation = Carplacements[12].rotation;

            Onlyonce = false;
    }

    if (PlayerPrefs.GetInt("Level") == 14 && Onlyonce)
    {
            ActiveCar.transform.position = Carplacements[13].position;
            ActiveCar.transform.rotation = Carplacements[13].rotation;

            Onlyonce = false;
    }
    if (PlayerPrefs.GetInt("Level") == 15 && Onlyonce)
    {
            ActiveCar.transform.position = Carplacements[14].position;
            ActiveCar.transform.rotation = Carplacements[14].rotation;

            Onlyonce = false;
    }

    if (PlayerPrefs.GetInt("Level") == 16 && Onlyonce)
    {
            ActiveCar.transform.position = Carplacements[15].position;
            ActiveCar.transform.rotation = Carplacements[15].rotation;

            Onlyonce = false;
    }
    if (PlayerPrefs.GetInt("Level") == 17 && Onlyonce)
    {
            ActiveCar.transform.position = Carplacements[16].position;
            ActiveCar.transform.rotation = Carplacements[16].rotation;

            Onlyonce = false;
    }

    if (PlayerPrefs.GetInt("Level") == 18 && Onlyonce)
    {
            ActiveCar.transform.position = Carplacements[17].position;
            ActiveCar.transform.rotation = Carplacements[17].rotation;

            Onlyonce = false;
    }
    if (PlayerPrefs.GetInt("Level") == 19 && Onlyonce)
    {
            ActiveCar.transform.position = Carplacements[18].position;
            ActiveCar.transform.rotation = Carplacements[18].rotation;

            Onlyonce = false;
    }
    // Level 20 uses the last index, 19. A Level of 0 or above 20 matches no branch, so the car
    // stays where the scene put it and this check repeats every frame.
    if (PlayerPrefs.GetInt("Level") == 20 && Onlyonce)
    {
            ActiveCar.transform.position = Carplacements[19].position;
            ActiveCar.transform.rotation = Carplacements[19].rotation;

            Onlyonce = false;
    }

}
}
