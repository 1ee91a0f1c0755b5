/*
 * Runs the in-level UI from static flags and saved preferences. Start resets the panels, time
 * scale and volume, and starts the ad SDK with video and interstitial fetches. Each frame, Update
 * first enables the car chosen in the "Car" preference, then shows or hides the game-over panel,
 * the pause button and the car from TouchDetect.ShowGameOver and ParkingSpot.LevelComp. The public
 * methods are UI handlers: Pause freezes time and mutes audio, Resume undoes that, and Next,
 * MainMenu and Restart load scenes.
 */
using UnityEngine;

public class GUIManager: MonoBehaviour
{
	
	public GameObject GameOverPanel;
	public GameObject PausePanel;
	
	public 		GameObject Rccpre;
	public 		GameObject PauseButt;
	public bool Adtogle;
	public GameObject LevelComplete;
	bool SetActiveOnce;
	
	public GameObject[] Cars;
	GameObject ActiveCar;
	bool 	ShowAds;
	bool ShowHeyzapOnce,ShowUnityOnce;
	 bool once;
	// Use this for initialization
	void Start ()
	{	 
		once = true;
			ShowAds = true;		
			ShowHeyzapOnce = true;
			ShowUnityOnce = true;
				SetActiveOnce = true;

		PauseButt.SetActive (true);
			GameOverPanel.SetActive (false);
			Time.timeScale = 1;
			PausePanel.SetActive (false);		
			Rccpre.SetActive (true);
			AudioListener.volume = 1;
			Adtogle = true;

			HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
			HZVideoAd.fetch ("default");
			HZInterstitialAd.fetch ("default");
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		print (TouchDetect.ShowGameOver);
		// The car is chosen once per scene, for example Car = 3 enables Cars[2]. The blocks below
		// use ActiveCar every frame, so Car must hold a value from 1 to 5.
		if (PlayerPrefs.GetInt ("Car") == 1 && SetActiveOnce)
		{
			Cars [0].SetActive (true);	
			ActiveCar = Cars [0];
			SetActiveOnce = false;
		}
		if (PlayerPrefs.GetInt ("Car") == 2 && SetActiveOnce)
		{
			Cars [1].SetActive (true);
			ActiveCar = Cars [1];
			SetActiveOnce = false;
		}
		if (PlayerPrefs.GetInt ("Car") == 3 && SetActiveOnce)
		{
			Cars [2].SetActive (true);
			ActiveCar = Cars [2];
			SetActiveOnce = false;
		}
		if (PlayerPrefs.GetInt ("Car") == 4 && SetActiveOnce)
		{
			Cars [3].SetActive (true);
			ActiveCar = Cars [3];
			SetActiveOnce = false;
		}
		if (PlayerPrefs.GetInt ("Car") == 5 && SetActiveOnce)
		{
			Cars [4].SetActive (true);	
			ActiveCar = Cars [4];
			SetActiveOnce = false;
		}
		if (TouchDetect.ShowGameOver)
		{
			// The interstitial is checked every frame of the game-over state until one is
			// available. The once flag then stops it from being shown again.
			if (once && HZInterstitialAd.isAvailable ("default"))
			{
				HZInterstitialAd.show ("default");
				once = false;
			}
			GameOverPanel.SetActive (true);
			PauseButt.SetActive (false);
			Rccpre.SetActive (false);
			AudioListener.volume = 0;
			// Steering input is switched off before the car is deactivated.
			ActiveCar.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;
			ActiveCar.SetActive (false);
		} else if (!TouchDetect.ShowGameOver)
		{
			// While the game is not over, this re-enables the pause button and the car every
			// frame.
			PauseButt.SetActive (true);
			ActiveCar.SetActive (true);
			GameOverPanel.SetActive (false);
		}
		// Runs after the game-over block. A completed level hides PauseButt and the car; the else
		// branch shows them only while the game is not over.
		if (ParkingSpot.LevelComp)
		{
			PauseButt.SetActive (false);
			ActiveCar.SetActive (false);
		} else if (!TouchDetect.ShowGameOver)
		{
			PauseButt.SetActive (true);
			LevelComplete.SetActive (false);
			ActiveCar.SetActive (true);
		}
	}
	
	public void Next ()
	{
		// LevelSelection.Start reads NextLevel = 1 in the menu scene and opens the level panel
		// directly.
		Application.LoadLevel ("MainMenu");	
		PlayerPrefs.SetInt ("NextLevel", 1);
	}

	public void MainMenu ()
	{
		PausePanel.SetActive (false);
		Application.LoadLevel ("MainMenu");	
		PlayerPrefs.SetInt ("Main", 1);

	}
	
	public void Restart ()
	{
		// Reloading the current scene runs Start again, which resets time scale, volume and every
		// flag.
		Application.LoadLevel (Application.loadedLevel);	
	}
	
	public void Pause ()
	{
		// The video ad shows at most once per scene load, because Resume resets ShowAds but not
		// ShowHeyzapOnce.
		if (ShowAds)
		{	
			
			
			// ShowAds stays true when no video is ready, so the next Pause checks again.
			if (HZVideoAd.isAvailable ("default"))
			{
				if (ShowHeyzapOnce)
				{
					HZVideoAd.show ("default");
					ShowHeyzapOnce = false;
				}
				ShowAds = false;
			}
		}
		AudioListener.volume = 0;
		PausePanel.SetActive (true);
		// This uses the object tagged Player rather than ActiveCar, so that object must carry an
		// RCCCarControllerV2.
		GameObject.FindGameObjectWithTag ("Player").GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;
		// With timeScale at 0, deltaTime becomes 0, which freezes timers like the light scripts'
		// countdowns until Resume sets it back to 1.
		Time.timeScale = 0;
		Rccpre.SetActive (false);
	}
	
	public void Resume ()
	{	ShowAds = true;
	 	ShowUnityOnce = true;
		Time.timeScale = 1;
		AudioListener.volume = 1;
		PausePanel.SetActive (false);
	
		Rccpre.SetActive (true);
		GameObject.FindGameObjectWithTag ("Player").GetComponent<RCCCarControllerV2> ().steeringWheelControl = true;
		}
}
