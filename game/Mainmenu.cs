/*
 * Runs the main menu. Start hides the car-selection panel and the cars, initialises StartApp, then
 * loads and shows an ad. The button handlers either switch from the menu panel to car selection,
 * quit, or open an external store page, and each one stores NextLevel as 0 first.
 */
using UnityEngine;
using StartApp;

public class Mainmenu : MonoBehaviour 
{
    public GameObject MainMenuPanel;
    public GameObject CarSelection;
    public GameObject Cars;
    bool Once;
    bool ShowOnce;
    

	void Start () 
    {
        Cars.SetActive(false);
        CarSelection.SetActive(false);
        Once = true;
        StartAppWrapper.init();
        StartAppWrapper.loadAd();
       

        ShowOnce = true;
        if (ShowOnce)
        {
            StartAppWrapper.showAd();
            ShowOnce = false;
        }

        
	}
	

	void Update () 
    {
	
	}
    public void Play()
    {
        if (ShowOnce)
        {
            StartAppWrapper.showAd();
            ShowOnce = false;
        }
        MainMenuPanel.SetActive(false);
        CarSelection.SetActive(true);
        Cars.SetActive(true);
        // NextLevel is reset to 0 on every exit from the menu, whichever button is used.
        PlayerPrefs.SetInt("NextLevel", 0);
    }
    public void Quit()
    {
        PlayerPrefs.SetInt("NextLevel", 0);
        Application.Quit();
    }
    public void RateUs()
    {
        PlayerPrefs.SetInt("NextLevel", 0);

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.parkinggame&hl=en");
    }
    public void More()
    {
        PlayerPrefs.SetInt("NextLevel", 0);

        Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio&hl=en");
    }
}
