/*
 * Judges whether the selected car is parked in a bay with two colliders and runs the
 * level-complete sequence. Update first activates the car named by the Car preference. Once the
 * fill image has reached 1 with no rematch pending, it shows one ad, hides the car, plays the
 * completion sound once and unlocks the next level in PlayerPrefs. After that it raises the fill
 * while both ParkingDetect colliders report Parked, lowers it otherwise, and flags a rematch when
 * only one of them does. The static LevelComp is shared with ParkingSpot1, which writes it too.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using StartApp;

public class ParkingSpot : MonoBehaviour
{
    public GameObject FirstCollider;
    public GameObject SecondCollider;
    public GameObject Rematch;
    bool DoRematch;
    public GameObject LevelComplete;
    public GameObject RccCanvas;
    GameObject LevelCompleteSound;
	/// <summary>
	/// Static, so one value is shared by every instance and by ParkingSpot1. Awake clears it on
	/// each scene load, and completion sets it true.
	/// </summary>
	public static bool LevelComp;
    public GameObject[] Cars;
    bool SetActiveOnce;
    GameObject ActiveCar;
    bool PlayOnce;

    public Image FillImage;

    public bool Adtogle;

    bool ShowUnityOnce;
    bool ShowHeyzapOnce;

    bool Showads;

    

    void Awake()
    {
        // Looked up by object name at Awake; the completion sound is played from this object's
        // AudioSource.
        LevelCompleteSound = GameObject.Find("levelcompletesound");
		LevelComp = false;

    }
	
	void Start () 
    {
        ShowUnityOnce = true;
        PlayOnce = true;
        FillImage.enabled = false;
        FillImage.fillAmount = 0;
        Rematch.SetActive(false);
        DoRematch = false;
        LevelComplete.SetActive(false);
        SetActiveOnce = true;

        ShowHeyzapOnce = true;
        Showads = true;

        Adtogle = false;

        // Heyzap is started and a video is fetched under the default tag, which the completion
        // code checks later. Unity Ads is initialised for the IsReady check.
        HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZVideoAd.fetch("default");
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
	}
	

	void Update ()
    {
        print(FillImage.fillAmount);
        // Car preference 1 to 5 selects Cars[0] to Cars[4]. SetActiveOnce stops the search after
        // the first match, so the car is activated once. Any other value activates nothing, and
        // the checks repeat every frame.
        if (PlayerPrefs.GetInt("Car") == 1 && SetActiveOnce)
        {
            Cars[0].SetActive(true);
            ActiveCar = Cars[0];
            SetActiveOnce = false;
        }
        if (PlayerPrefs.GetInt("Car") == 2 && SetActiveOnce)
        {
            Cars[1].SetActive(true);
            ActiveCar = Cars[1];
            SetActiveOnce = false;
        }
        if (PlayerPrefs.GetInt("Car") == 3 && SetActiveOnce)
        {
            Cars[2].SetActive(true);
            ActiveCar = Cars[2];
            SetActiveOnce = false;
        }
        if (PlayerPrefs.GetInt("Car") == 4 && SetActiveOnce)
        {
            Cars[3].SetActive(true);
            ActiveCar = Cars[3];
            SetActiveOnce = false;
        }
        if (PlayerPrefs.GetInt("Car") == 5 && SetActiveOnce)
        {
            Cars[4].SetActive(true);
            ActiveCar = Cars[4];
            SetActiveOnce = false;
        }
       
       

       

        // This runs on every frame the condition holds, not once. Image clamps fillAmount to the
        // range 0 to 1, so the exact comparison succeeds once the filling below pushes it to 1.
        // Because this check comes before the fill update, completion is seen one frame after the
        // fill reaches 1. A pending rematch blocks it.
        if (DoRematch == false && FillImage.fillAmount == 1 )
        {

            // Unity Ads is tried first and Heyzap only when Unity is not ready. Showads allows one
            // ad per scene.
            if (Showads == true)
            {
               if( Advertisement.IsReady())
                {
                   if (ShowUnityOnce == true)
                   {

                       print("Ad");
                       Advertisement.Show();
                       ShowUnityOnce = false;
                       Showads = false;
                   }

                }
               else if (Showads == true && HZVideoAd.isAvailable("default") == true)
               {
                   if (ShowHeyzapOnce == true)
                   {
                       print("Ad2");
                       HZVideoAd.show("default");
                       ShowHeyzapOnce = false;
                       Showads = false;
                   }
                   
               }
            }
		 
            LevelComp = true;
            // The car is hidden on every completing frame; deactivating an already inactive object
            // changes nothing.
            ActiveCar.SetActive(false);
            // PlayOnce keeps the sound from restarting on each completing frame; only Start sets
            // it true.
            if (PlayOnce == true)
            {
                LevelCompleteSound.GetComponent<AudioSource>().Play();
                PlayOnce = false;
            }
            // Level N stores Level{N+1} as 1, and levels 4, 8, 11 and 16 also set MyCar2 to
            // MyCar5. Each frame rewrites the same values, so repeated writes leave the stored
            // data as it is. Every branch shows the completion panel and hides the RCC canvas. A
            // Level value outside 1 to 20 unlocks nothing and shows no panel, though the car is
            // still hidden.
            if (PlayerPrefs.GetInt("Level") == 1)
            {
                PlayerPrefs.SetInt("Level2", 1);
                print("YOLO");
                LevelComplete.SetActive(true);
                RccCanvas.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Level") == 2)
            {
                PlayerPrefs.SetInt("Level3", 1);
                print("YOLO");
                LevelComplete.SetActive(true);
                RccCanvas.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Level") == 3)
            {
                PlayerPrefs.SetInt("Level4", 1);
                print("YOLO");
                LevelComplete.SetActive(true);
                RccCanvas.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Level") == 4)
            {
                PlayerPrefs.SetInt("Level5", 1);
                PlayerPrefs.SetInt("MyCar2", 1);
                print("YOLO");
                LevelComplete.SetActive(true);
                RccCanvas.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Level") == 5)
            {
                PlayerPrefs.SetInt("Level6", 1);
                print("YOLO");
                LevelComplete.SetActive(true);
                RccCanvas.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Level") == 6)
            {
                PlayerPrefs.SetInt("Level7", 1);
                print("YOLO");
                LevelComplete.SetActive(true);
                RccCanvas.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Level") == 7)
            {
                PlayerPrefs.SetInt("Level8", 1);
                print("YOLO");
                LevelComplete.SetActive(true);
                RccCanvas.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Level") == 8)
            {
                PlayerPrefs.SetInt("MyCar3", 1);
                PlayerPrefs.SetInt("Level9", 1);
                print("YOLO");
                LevelComplete.SetActive(true);
                RccCanvas.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Level") == 9)
            {
                PlayerPrefs.SetInt("Level10", 1);
                print("YOLO");
                LevelComplete.SetActive(true);
                RccCanvas.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Level") == 10)
            {
                PlayerPrefs.SetInt("Level11", 1);
                print("YOLO");
                LevelComplete.SetActive(true);
                RccCanvas.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Level") == 11)
            {
                PlayerPrefs.SetInt("MyCar4", 1);
                PlayerPrefs.SetInt("Level12", 1);
                print("YOLO");
                LevelComplete.SetActive(true);
                RccCanvas.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Level") == 12)
            {
                PlayerPrefs.SetInt("Level13", 1);
                print("YOLO");
                LevelComplete.SetActive(true);
                RccCanvas.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Level") == 13)
            {
                PlayerPrefs.SetInt("Level14", 1);
                print("YOLO");
                LevelComplete.SetActive(true);
                RccCanvas.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Level") == 14)
            {
                PlayerPrefs.SetInt("Level15", 1);
                print("YOLO");
                LevelComplete.SetActive(true);
                RccCanvas.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Level") == 15)
            {
                PlayerPrefs.SetInt("Level16", 1);
                print("YOLO");
                LevelComplete.SetActive(true);
                RccCanvas.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Level") == 16)
            {
                PlayerPrefs.SetInt("MyCar5", 1);
                PlayerPrefs.SetInt("Level17", 1);
                print("YOLO");
                LevelComplete.SetActive(true);
                RccCanvas.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Level") == 17)
            {
                PlayerPrefs.SetInt("Level18", 1);
                print("YOLO");
                LevelComplete.SetActive(true);
                RccCanvas.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Level") == 18)
            {
                PlayerPrefs.SetInt("Level19", 1);
                print("YOLO");
                LevelComplete.SetActive(true);
                RccCanvas.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Level") == 19)
            {
                PlayerPrefs.SetInt("Level20", 1);
                print("YOLO");
                LevelComplete.SetActive(true);
                RccCanvas.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Level") == 20)
            {
                PlayerPrefs.SetInt("Level20", 1);
                print("YOLO");
                LevelComplete.SetActive(true);
                RccCanvas.SetActive(false);
            }
        }

        // Filling needs both colliders parked at once. Adding deltaTime/2 per frame fills from 0
        // to 1 in two seconds; for example, 120 frames of 1/60 s add 1.0. Leaving the bay drains
        // the fill at the same rate, clamped at 0. Parking fully also clears any pending rematch.
        if ( FirstCollider.GetComponent<ParkingDetect>().Parked== true && SecondCollider.GetComponent<ParkingDetect>().Parked==true)
        {
            print("Parked");
            FillImage.enabled = true;
            FillImage.fillAmount += Time.deltaTime / 2;
            DoRematch= false;
        }
        else
        {
            print("notParked");
            // The image stays enabled once it has been shown; only its fill shrinks.
            FillImage.fillAmount -= Time.deltaTime/2;
           
        }

        // The panel reflects DoRematch as it stood before this frame's check below, so it appears
        // one frame after the flag is set.
        if (DoRematch == true)
        {
            Rematch.SetActive(true);
        }
        else
        {
            Rematch.SetActive(false);
        }

        // The flag is set when exactly one of the two colliders is parked. Only both being parked
        // clears it, so after touching one side the rematch panel stays up and completion stays
        // blocked until the car sits fully in the bay. When neither collider is parked, the flag
        // stays as it was.
        if ( FirstCollider.GetComponent<ParkingDetect>().Parked ==true && SecondCollider.GetComponent<ParkingDetect>().Parked == false)
        {
            DoRematch = true;
        }
        else if (FirstCollider.GetComponent<ParkingDetect>().Parked == false && SecondCollider.GetComponent<ParkingDetect>().Parked == true)
        {
            DoRematch = true;
        }

    }
}
