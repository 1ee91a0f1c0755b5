// Starts the game as the engine would: loads "MainMenu" and plays one pass as a player would,
// printing a line (marked ==) for each step and what the scripts did. The scripts' own print lines
// and the ad stand-ins' lines come in between.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Application.LoadLevel("MainMenu");
        PlayerLoop.Run(0.05f);
        GameObject menu = GameObject.Find("Menu");
        Mainmenu mainmenu = menu.GetComponent<Mainmenu>();
        Step("Main menu: cars shown " + mainmenu.Cars.activeSelf);
        mainmenu.Play();
        PlayerLoop.Frame();
        Step("Play: car selection shown " + mainmenu.CarSelection.activeSelf + ", car " + PlayerPrefs.GetInt("Car"));
        CarSelectionScript selection = menu.GetComponent<CarSelectionScript>();
        selection.Select();
        PlayerLoop.Frame();
        Step("Select: level list shown " + selection.LevelSelectionPanel.activeSelf);
        menu.GetComponent<LevelSelection>().Level1();
        PlayerLoop.Frame();
        Step("Level1: scene " + Application.loadedLevelName + ", level " + PlayerPrefs.GetInt("Level"));
        PlayerLoop.Run(4.9f);
        Step("4.9 s later: scene " + Application.loadedLevelName);
        PlayerLoop.Run(0.2f);
        Step("5 s: scene " + Application.loadedLevelName);
        PlayerLoop.Run(0.05f);
        GameObject car = GameObject.FindGameObjectWithTag("Player");
        Step("LEVEL1: car " + car.name + " at " + car.transform.position + ", level 1's spawn");
        // The stand-in does not simulate driving: the car is put in the spot, as driving would.
        car.transform.position = GameObject.Find("ParkingSpot").transform.position;
        Image ring = GameObject.Find("FillImage").GetComponent<Image>();
        PlayerLoop.Run(1);
        Step("Parked for 1 s: ring " + ring.fillAmount.ToString("0.00"));
        PlayerLoop.Run(1.1f);
        Step("2 s: ring " + ring.fillAmount.ToString("0.00") + ", level complete " + ParkingSpot.LevelComp + ", Level2 unlocked " + PlayerPrefs.GetInt("Level2"));
        GameObject.Find("Game").GetComponent<GUIManager>().Next();
        PlayerLoop.Run(0.05f);
        LevelSelection levels = GameObject.Find("Menu").GetComponent<LevelSelection>();
        Step("Next: scene " + Application.loadedLevelName + ", level list shown " + levels.Levels.activeSelf + ", level 2's lock shown " + levels.Locks[0].activeSelf);
    }

    static void Step(string line)
    {
        Console.WriteLine("== " + line);
    }
}
