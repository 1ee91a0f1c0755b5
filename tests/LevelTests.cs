// The parking sign, damage and crashes, and the level's UI.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Engine
{
    /// <summary>
    /// Adds the script and gives its object a trigger box, so the car's collider overlaps it
    /// instead of being blocked by it.
    /// </summary>
    static T Trigger<T>(string name) where T : Component, new()
    {
        T script = Add<T>(name);
        script.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        return script;
    }

    [Fact]
    public void ThePlayerAtTheSignShowsTheSpotAndTheSignGoesTwoSecondsLater()
    {
        ParkingSign sign = Trigger<ParkingSign>("Sign");
        sign.ParkingSpot = new GameObject("Spot");
        // Both signs stand at the same place, so one car move reaches them together. Each sign has
        // its own spot object, so the asserts can check them separately.
        ParkingSignActive signActive = Trigger<ParkingSignActive>("SignActive");
        signActive.ParkingSpot = new GameObject("Spot2");
        AnimationSpeedWithParking barrier = Add<AnimationSpeedWithParking>("Barrier");
        Animator animator = barrier.gameObject.AddComponent<Animator>();
        barrier.speedAnim = 1;
        barrier.ParkingSign = sign.gameObject;
        GameObject car = Scenes.Car("Car");
        // Starting 10 units off along z keeps the car out of both triggers for the first frame.
        car.transform.position = new Vector3(0, 0, 10);
        PlayerLoop.Frame();
        // Spot objects start active when created, so seeing them inactive here means the sign
        // scripts hid them before any contact.
        Assert.False(sign.ParkingSpot.activeSelf || signActive.ParkingSpot.activeSelf);
        car.transform.position = Vector3.zero;
        // 1.9 s is just under the two-second delay: the spots are shown, but both signs still
        // exist and the barrier speed is still 1.
        PlayerLoop.Run(1.9f);
        Assert.True(sign.ParkingSpot.activeSelf && signActive.ParkingSpot.activeSelf);
        Assert.True(sign.gameObject != null && signActive.gameObject != null);
        Assert.Equal(1, animator.speed);
        // Another 0.2 s crosses 2.0 s. Both signs are destroyed, which Unity's overloaded ==
        // reports as null, and the barrier's animator speed becomes 2.
        PlayerLoop.Run(0.2f);
        Assert.True(sign.gameObject == null && signActive.gameObject == null);
        Assert.Equal(2, animator.speed);
        // Once the sign is gone, a speed set by hand must survive a frame, so the barrier no
        // longer overwrites it.
        animator.speed = 5;
        PlayerLoop.Frame();
        Assert.Equal(5, animator.speed);
    }

    [Fact]
    public void AnotherTagAtTheSignDoesNothing()
    {
        ParkingSign sign = Trigger<ParkingSign>("Sign");
        sign.ParkingSpot = new GameObject("Spot");
        // The traffic car differs from the player case only in its tag. The test expects it to sit
        // in the trigger for longer than the two seconds, yet nothing happens.
        Scenes.Car("Traffic").tag = "Traffic";
        PlayerLoop.Run(2.5f);
        Assert.False(sign.ParkingSpot.activeSelf);
        Assert.True(sign.gameObject != null);
    }

    // The damage bar and the driving screen, as the level scene has them, and the player's car 10 units off.
    Image DamageBar(out GameObject car)
    {
        // The object named "rccpre" exists only so the game-over path has something to remove. The
        // five-hit test checks that it is gone at the end.
        new GameObject("rccpre");
        Image bar = Add<Image>("HealthBar");
        // Starting the bar at 0 lets each hit be read directly from fillAmount.
        bar.fillAmount = 0;
        car = Scenes.Car("Car");
        // x = -10 is the same spot as Hit(car, -1): clear of every obstacle.
        car.transform.position = new Vector3(-10, 0, 0);
        return bar;
    }

    /// <summary>
    /// Place n puts the obstacle at x = 10n, so places 0 to 4 sit at 0, 10, 20, 30 and 40. With
    /// Unity's default unit box, the car touches only one at a time. The box is solid rather than a
    /// trigger.
    /// </summary>
    static void Obstacle<T>(int place) where T : Component, new()
    {
        T obstacle = Add<T>("Obstacle");
        obstacle.gameObject.AddComponent<BoxCollider>();
        obstacle.transform.position = new Vector3(10 * place, 0, 0);
    }

    /// <summary>
    /// Teleports the car onto the obstacle at that place and runs one frame so the collision is
    /// processed. Place -1 touches nothing and is used to leave an obstacle.
    /// </summary>
    static void Hit(GameObject car, int place)
    {
        car.transform.position = new Vector3(10 * place, 0, 0);
        PlayerLoop.Frame();
    }

    [Fact]
    public void EachObstacleAddsAFifthOnceAndFiveEndTheGame()
    {
        GameObject car;
        Image bar = DamageBar(out car);
        for (int i = 0; i < 5; i++)
        {
            Obstacle<TouchDetect>(i);
        }
        // One frame with every obstacle in place before the first hit.
        PlayerLoop.Frame();
        Hit(car, 0);
        // One hit adds one fifth (0.2, compared to 4 decimals) and logs exactly one "Vibrate".
        Assert.Equal(0.2f, bar.fillAmount, 4);
        Assert.Equal(1, Count("Vibrate"));
        // Leaving obstacle 0 and hitting it again leaves the bar at 0.2, so each obstacle counts
        // only once.
        Hit(car, -1);
        Hit(car, 0);
        Assert.Equal(0.2f, bar.fillAmount, 4);
        // Obstacles 1 to 4 add four more fifths: 0.2 × 5 = 1. This full bar sets the static
        // game-over flag and removes "rccpre".
        for (int i = 1; i < 5; i++)
        {
            Hit(car, i);
        }
        Assert.Equal(1, bar.fillAmount);
        Assert.True(TouchDetect.ShowGameOver);
        Assert.Null(GameObject.Find("rccpre"));
    }

    [Fact]
    public void TwoHardObstaclesFillTheBar()
    {
        GameObject car;
        Image bar = DamageBar(out car);
        Obstacle<TouchDetect1>(0);
        Obstacle<TouchDetect1>(1);
        PlayerLoop.Frame();
        Hit(car, 0);
        // A TouchDetect1 hit adds 0.5, so the second one fills the bar. It sets the same static
        // TouchDetect.ShowGameOver flag.
        Assert.Equal(0.5f, bar.fillAmount, 4);
        Hit(car, 1);
        Assert.True(TouchDetect.ShowGameOver);
    }

    [Fact]
    public void HittingAPoleEndsTheGameAndMutes()
    {
        ThemPolls pole = Add<ThemPolls>("Pole");
        pole.gameObject.AddComponent<BoxCollider>();
        pole.Rccpre = new GameObject("rccpre");
        pole.Pause = new GameObject("Pause");
        GameObject car = Scenes.Car("Car");
        // The car starts 10 units from the pole, so the first frame has no contact.
        car.transform.position = new Vector3(10, 0, 0);
        car.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
        pole.Cars = new GameObject[] { car };
        // Car 1 is expected to map to Cars[0], as in the level-start test where car 3 is Cars[2].
        PlayerPrefs.SetInt("Car", 1);
        PlayerLoop.Frame();
        // The volume is 1 before contact, so the later drop to 0 comes from the hit itself.
        Assert.Equal(1, AudioListener.volume);
        car.transform.position = Vector3.zero;
        PlayerLoop.Frame();
        Assert.True(TouchDetect.ShowGameOver);
        Assert.False(car.GetComponent<RCCCarControllerV2>().steeringWheelControl);
        Assert.Equal(0, AudioListener.volume);
    }

    // Level 1 with car 1, as the menu leaves it.
    static GUIManager Level()
    {
        // These are the prefs the level scene reads when it starts, so they must be written before
        // Load.
        PlayerPrefs.SetInt("Level", 1);
        PlayerPrefs.SetInt("Car", 1);
        Load("LEVEL1");
        return GameObject.Find("Game").GetComponent<GUIManager>();
    }

    [Fact]
    public void PauseStopsTheGameWithOneVideoAdAndResumeUndoesIt()
    {
        GUIManager gui = Level();
        RCCCarControllerV2 controller = gui.Cars[0].GetComponent<RCCCarControllerV2>();
        Assert.True(gui.Cars[0].activeSelf && gui.PauseButt.activeSelf);
        gui.Pause();
        Assert.Equal(1, Count("Heyzap video ad shown"));
        Assert.True(gui.PausePanel.activeSelf);
        // Pausing hides "rccpre", turns steering off, mutes the listener and freezes time.
        Assert.False(gui.Rccpre.activeSelf || controller.steeringWheelControl);
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(0, Time.timeScale);
        gui.Resume();
        Assert.False(gui.PausePanel.activeSelf);
        Assert.True(gui.Rccpre.activeSelf && controller.steeringWheelControl);
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(1, Time.timeScale);
        // Even with an ad fetched again, a second pause shows no further video ad, so the count
        // stays at one for the level.
        HZVideoAd.fetch("default");
        gui.Pause();
        Assert.Equal(1, Count("Heyzap video ad shown"));
        // The static LevelComp flag is read every frame; one frame after it is set, the pause
        // button is hidden.
        ParkingSpot.LevelComp = true;
        PlayerLoop.Frame();
        Assert.False(gui.PauseButt.activeSelf);
    }

    [Fact]
    public void GameOverShowsItsPanelAndTheInterstitialOnce()
    {
        GUIManager gui = Level();
        RCCCarControllerV2 controller = gui.Cars[0].GetComponent<RCCCarControllerV2>();
        controller.steeringWheelControl = true;
        // The static flag alone starts the game-over path on the next frame.
        TouchDetect.ShowGameOver = true;
        PlayerLoop.Frame();
        HZInterstitialAd.fetch("default");
        PlayerLoop.Frame();
        // Game over stays set across two frames, with an ad fetched between them, yet exactly one
        // interstitial is counted.
        Assert.Equal(1, Count("Heyzap interstitial ad shown"));
        Assert.True(gui.GameOverPanel.activeSelf);
        Assert.False(gui.Rccpre.activeSelf || controller.steeringWheelControl);
        Assert.False(gui.Cars[0].activeSelf || gui.PauseButt.activeSelf);
        Assert.Equal(0, AudioListener.volume);
    }

    [Fact]
    public void RestartMainMenuAndNextLoadTheirScenes()
    {
        GUIManager gui = Level();
        gui.Restart();
        PlayerLoop.Frame();
        Assert.Equal("LEVEL1", Application.loadedLevelName);
        // Restart reloads the scene, so the old GUIManager is destroyed and compares equal to
        // null.
        Assert.True(gui == null);
        gui = GameObject.Find("Game").GetComponent<GUIManager>();
        // The pause panel is opened by hand to show that MainMenu closes it before leaving.
        gui.PausePanel.SetActive(true);
        gui.MainMenu();
        Assert.False(gui.PausePanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Main"));
        PlayerLoop.Frame();
        Assert.Equal("MainMenu", Application.loadedLevelName);
        gui = Level();
        // Next goes back to MainMenu with NextLevel = 1, which the menu uses to open on the level
        // list.
        gui.Next();
        PlayerLoop.Frame();
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Assert.Equal(1, PlayerPrefs.GetInt("NextLevel"));
    }
}
