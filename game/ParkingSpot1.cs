/*
 * Follows the same completion flow as ParkingSpot, but judges the bay by four ParkingDetect
 * colliders taken as two pairs: first with second, and third with fourth. Update activates the car
 * chosen by the Car preference. Once the fill reaches 1 with no rematch flagged, it shows one ad,
 * sets the shared ParkingSpot.LevelComp, hides the car, turns off its steering wheel control,
 * plays the completion sound once and unlocks the next level. The fill grows only while all four
 * colliders report Parked, and any partial contact flags a rematch.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using StartApp;

public class ParkingSpot1 : MonoBehaviour
{
    public GameObject FirstCollider;
    public GameObject SecondCollider;
    public GameObject ThirdCollider;
    public GameObject FourthCollider;
    
    public GameObject Rematch;
    bool DoRematch;
    public GameObject LevelComplete;
    public GameObject RccCanvas;
    GameObject LevelCompleteSound;

    /// <summary>
    /// Indexed by the Car preference minus one, so it needs at least as many entries as the highest
    /// car number in use.
    /// </summary>
    public GameObject[] Cars;

    /// <summary>
    /// This field is public, but Update overwrites it with the selected car on the frame the Car
    /// preference matches.
    /// </summary>
    public GameObject ActiveCar;
    public Image FillImage;
    bool PlayOnce;
    bool SetActiveOnce;

    bool Adtogle;

    bool ShowUnityOnce;
    bool ShowHeyzapOnce;

    bool Showads;

    void Awake()
    {
        LevelCompleteSound = GameObject.Find("levelcompletesound");
        // Writes the static flag declared on ParkingSpot; it is reset here and set true on
        // completion.
        ParkingSpot.LevelComp = false;
        // The completion panel is hidden here and again in Start, so it is off before any Start
        // method runs.
        LevelComplete.SetActive(false);
    }
	
	void Start () 
    {
        LevelComplete.SetActive(false);
        FillImage.enabled = false;
        FillImage.fillAmount = 0;
        Rematch.SetActive(false);
        DoRematch = false;
        PlayOnce = true;
        SetActiveOnce = true;
        Showads = true;
        Adtogle = false;
        // Heyzap is started with a video fetch under the default tag, and Unity Ads is
        // initialised. The completion block queries both through IsReady and isAvailable.
        HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZVideoAd.fetch("default");
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
        ShowUnityOnce = true;
        ShowHeyzapOnce = true;
       
	}
	

	void Update ()
    {
        // Car values 1 to 5 activate Cars[0] to Cars[4] and record that car as ActiveCar. After
        // the first match, SetActiveOnce blocks the other checks, while any other value leaves the
        // search running each frame.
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
      
        // This is checked before this frame's fill update and on every frame the fill stays at 1,
        // so the block below repeats. Image clamps fillAmount to 1, which lets the exact equality
        // hold.
        if (DoRematch == false && FillImage.fillAmount == 1 )
        {
            // Unity Ads is preferred, and Heyzap is tried only when Unity is not ready. A
            // successful show clears Showads and that service's own flag, so at most one ad plays
            // per scene load. Until one service is available, the check repeats each frame.
            if (Showads == true)
            {
                if (Advertisement.IsReady())
                {
                    if (ShowUnityOnce == true)
                    {
                        Advertisement.Show();
                        ShowUnityOnce = false;
                        Showads = false;
                    }

                }
                else if (Showads == true && HZVideoAd.isAvailable("default") == true)
                {
                    if (ShowHeyzapOnce == true)
                    {
                        HZVideoAd.show("default");
                        ShowHeyzapOnce = false;
                        Showads = false;
                    }

                }
            }
           
            ParkingSpot.LevelComp = true;
            // The car is deactivated before its controller is touched. GetComponent still works on
            // an inactive object, so steeringWheelControl is switched off on the hidden car.
            ActiveCar.SetActive(false);
            ActiveCar.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
            // PlayOnce is set only in Start and keeps the completion sound from restarting on
            // later frames.
            if (PlayOnce == true)
            {
                LevelCompleteSound.GetComponent<AudioSource>().Play();
                PlayOnce = false;
            }
                // Level N stores Level{N+1} as 1, and MyCar2, MyCar3, MyCar4 and MyCar5 are also
                // unlocked after levels 4, 8, 11 and 16. Each branch then shows LevelComplete and
                // hides the RCC canvas. Levels outside 1 to 20 match no branch.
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
                    PlayerPrefs.SetInt("MyCar2", 1);
                    PlayerPrefs.SetInt("Level5", 1);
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
        // All four colliders must report Parked together. The fill gains deltaTime/2 per frame, so
        // from empty it takes two seconds, for example 120 frames at 1/60 s. Otherwise it loses
        // the same amount, and Image clamps it at 0. Full parking also clears DoRematch.
        if (FirstCollider.GetComponent<ParkingDetect>().Parked == true && SecondCollider.GetComponent<ParkingDetect>().Parked == true && ThirdCollider.GetComponent<ParkingDetect>().Parked == true && FourthCollider.GetComponent<ParkingDetect>().Parked == true)
        {
            print("Parked");
            FillImage.enabled = true;
            FillImage.fillAmount += Time.deltaTime / 2;
            DoRematch= false;
        }
       
        else
        {
            // The image stays enabled after it is first shown; only its fill drains.
            print("notParked");
            FillImage.fillAmount -= Time.deltaTime / 2;
        }
        // Shows the flag's value from the previous frame, since the flag is recomputed only after
        // this.
        if (DoRematch == true)
        {
            Rematch.SetActive(true);
        }
        else
        {
            Rematch.SetActive(false);
        }
        // Taken together, these four branches set DoRematch whenever at least one but not all four
        // colliders are parked. A mismatched pair reaches the first two branches, and one full
        // pair with the other empty reaches the last two. For example, first and second parked
        // with third and fourth not parked reaches the third branch. No contact leaves the flag
        // unchanged, and only all four being parked clears it.
        if (FirstCollider.GetComponent<ParkingDetect>().Parked == true && SecondCollider.GetComponent<ParkingDetect>().Parked == false
          || ThirdCollider.GetComponent<ParkingDetect>().Parked == true && FourthCollider.GetComponent<ParkingDetect>().Parked == false)
        {
            DoRematch = true;
        }
        else if (FirstCollider.GetComponent<ParkingDetect>().Parked == false && SecondCollider.GetComponent<ParkingDetect>().Parked == true
            || ThirdCollider.GetComponent<ParkingDetect>().Parked == false && FourthCollider.GetComponent<ParkingDetect>().Parked == true)
        {
            DoRematch = true;
        }
        else if (FirstCollider.GetComponent<ParkingDetect>().Parked == true && SecondCollider.GetComponent<ParkingDetect>().Parked == true
          && ThirdCollider.GetComponent<ParkingDetect>().Parked == false && FourthCollider.GetComponent<ParkingDetect>().Parked == false)
        {
            DoRematch = true;
        }
        else if (FirstCollider.GetComponent<ParkingDetect>().Parked == false && SecondCollider.GetComponent<ParkingDetect>().Parked == false
         && ThirdCollider.GetComponent<ParkingDetect>().Parked == true && FourthCollider.GetComponent<ParkingDetect>().Parked == true)
        {
            DoRematch = true;
        }

    }
}
