// Parking in a two-zone spot (level 1 of the game's scene) and in a four-zone spot.
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class ParkingTests : Engine
{
    /// <summary>
    /// Both fields are filled by StartLevel.
    /// </summary>
    ParkingSpot spot;
    GameObject car;

    // Level 1 with car 1 on its spawn, the spot started.
    void StartLevel()
    {
        PlayerPrefs.SetInt("Level", 1);
        PlayerPrefs.SetInt("Car", 1);
        Load("LEVEL1");
        // One frame lets the level start before the spot and the player car are looked up.
        PlayerLoop.Frame();
        spot = GameObject.Find("ParkingSpot").GetComponent<ParkingSpot>();
        // The player car is found by its "Player" tag, not by name.
        car = GameObject.FindGameObjectWithTag("Player");
    }

    void Park()
    {
        car.transform.position = spot.transform.position;
        // 2.1 s is just past the two-second hold that completes a level.
        PlayerLoop.Run(2.1f);
    }

    [Fact]
    public void TwoSecondsInBothZonesCompleteTheLevel()
    {
        StartLevel();
        car.transform.position = spot.transform.position;
        PlayerLoop.Run(1.9f);
        // At 1.9 s the static LevelComp flag is still false, and by 2.1 s it is true.
        Assert.False(ParkingSpot.LevelComp);
        PlayerLoop.Run(0.2f);
        Assert.True(ParkingSpot.LevelComp);
        // Completion counts one Advertisement video ad and none from the fallback network.
        Assert.Equal(1, Count("Unity Ads video ad shown"));
        Assert.Equal(0, Count("Heyzap"));
        Assert.True(GameObject.Find("levelcompletesound").GetComponent<AudioSource>().isPlaying);
        Assert.False(car.activeSelf);
        Assert.True(spot.LevelComplete.activeSelf);
        Assert.False(spot.RccCanvas.activeSelf);
        // Completing level 1 writes the Level2 key.
        Assert.Equal(1, PlayerPrefs.GetInt("Level2"));
    }

    [Fact]
    public void OneZoneOnlyShowsRematchAFrameLateAndDrainsTheRing()
    {
        StartLevel();
        car.transform.position = spot.transform.position;
        PlayerLoop.Run(0.5f);
        float fill = spot.FillImage.fillAmount;
        // z = 7 leaves the car in one zone only, per the test name.
        car.transform.position = new Vector3(0, 0, 7);
        PlayerLoop.Frame();
        // Rematch is still hidden on the first frame after the move and shows on the second.
        Assert.False(spot.Rematch.activeSelf);
        PlayerLoop.Frame();
        Assert.True(spot.Rematch.activeSelf);
        // The ring's fill falls from the value it had reached after 0.5 s.
        Assert.True(spot.FillImage.fillAmount < fill);
    }

    [Fact]
    public void AnotherColliderInAZoneKeepsParkedAndLeavingClearsIt()
    {
        StartLevel();
        ParkingDetect zone = spot.FirstCollider.GetComponent<ParkingDetect>();
        car.transform.position = spot.transform.position;
        PlayerLoop.Run(0.05f);
        Assert.True(zone.Parked);
        // A parked zone hides both its Arrow and Here markers.
        Assert.False(zone.Arrow.activeSelf || zone.Here.activeSelf);
        GameObject cone = new GameObject("Cone");
        cone.AddComponent<Rigidbody>();
        cone.AddComponent<BoxCollider>();
        // The cone has its own Rigidbody and collider and sits in the zone.
        cone.transform.position = zone.transform.position;
        PlayerLoop.Run(0.05f);
        Assert.True(zone.Parked);
        car.transform.position = Vector3.zero;
        PlayerLoop.Frame();
        // Parked clears once the car leaves, even with the cone still inside, so it follows the
        // car rather than any collider.
        Assert.False(zone.Parked);
    }

    [Theory]
    [InlineData(4, "MyCar2")]
    [InlineData(20, "Level20")]
    public void CompletingALevelWritesItsUnlocks(int level, string unlock)
    {
        StartLevel();
        // Level is overwritten after the scene has started, so the unlock written at completion
        // follows the value read when parking completes.
        PlayerPrefs.SetInt("Level", level);
        Park();
        // Level 4 writes MyCar2, and level 20 writes Level20.
        Assert.Equal(1, PlayerPrefs.GetInt(unlock));
    }

    [Fact]
    public void TheSoundPlaysOnceWhileTheRingStaysFull()
    {
        StartLevel();
        Park();
        AudioSource sound = GameObject.Find("levelcompletesound").GetComponent<AudioSource>();
        // Stopped by hand once the level is complete, to show it is not replayed.
        sound.Stop();
        PlayerLoop.Run(0.5f);
        // The ring stays full at 1 for the following half second, and the sound stays silent.
        Assert.Equal(1, spot.FillImage.fillAmount);
        Assert.False(sound.isPlaying);
    }

    [Fact]
    public void HeyzapShowsOnlyWhenUnityAdsIsNotReady()
    {
        StartLevel();
        // Showing an Advertisement ad by hand first leaves none ready for completion, so the
        // fallback video shows instead. The single Advertisement count comes from this manual
        // call.
        Advertisement.Show();
        Park();
        Assert.Equal(1, Count("Heyzap video ad shown"));
        Assert.Equal(1, Count("Unity Ads video ad shown"));
    }

    // A four-zone spot around car 1 at the origin: First and Second ahead, Third and Fourth behind.
    ParkingSpot1 FourZoneSpot()
    {
        PlayerPrefs.SetInt("Level", 1);
        PlayerPrefs.SetInt("Car", 1);
        // Created before the spot, since the completion test finds the sound by this name.
        new GameObject("levelcompletesound").AddComponent<AudioSource>();
        ParkingSpot1 four = Add<ParkingSpot1>("ParkingSpot");
        // The four zones sit at x = ±1 and z = ±1.5 around the origin, where the car stands.
        four.FirstCollider = Scenes.Zone("Zone1", null, new Vector3(-1, 0, 1.5f));
        four.SecondCollider = Scenes.Zone("Zone2", null, new Vector3(1, 0, 1.5f));
        four.ThirdCollider = Scenes.Zone("Zone3", null, new Vector3(-1, 0, -1.5f));
        four.FourthCollider = Scenes.Zone("Zone4", null, new Vector3(1, 0, -1.5f));
        four.Rematch = new GameObject("Rematch");
        four.LevelComplete = new GameObject("LevelComplete");
        four.RccCanvas = new GameObject("rccpre");
        four.FillImage = Add<UnityEngine.UI.Image>("FillImage");
        // With Car = 1, the spot uses Cars[0].
        four.Cars = new GameObject[] { Scenes.Car("Car") };
        return four;
    }

    [Fact]
    public void AllFourZonesFillTheRingAndTurnSteeringOff()
    {
        ParkingSpot1 four = FourZoneSpot();
        RCCCarControllerV2 controller = four.Cars[0].GetComponent<RCCCarControllerV2>();
        controller.steeringWheelControl = true;
        // The same two-second rule applies as in the two-zone spot: not complete at 1.9 s,
        // complete at 2.1 s.
        PlayerLoop.Run(1.9f);
        Assert.False(ParkingSpot.LevelComp);
        PlayerLoop.Run(0.2f);
        Assert.True(ParkingSpot.LevelComp);
        Assert.False(four.Cars[0].activeSelf);
        // Completion also turns steering off before hiding the car.
        Assert.False(controller.steeringWheelControl);
        Assert.True(GameObject.Find("levelcompletesound").GetComponent<AudioSource>().isPlaying);
        Assert.True(four.LevelComplete.activeSelf);
        Assert.False(four.RccCanvas.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Level2"));
        Assert.Equal(1, Count("Unity Ads video ad shown"));
    }

    [Fact]
    public void OnePairParkedWithTheOtherClearSetsRematch()
    {
        ParkingSpot1 four = FourZoneSpot();
        // At z = 3 the car covers only the front pair at z = 1.5. One pair parked with the other
        // clear shows Rematch, and the ring stays at 0.
        four.Cars[0].transform.position = new Vector3(0, 0, 3);
        PlayerLoop.Run(0.1f);
        Assert.True(four.FirstCollider.GetComponent<ParkingDetect>().Parked);
        Assert.True(four.Rematch.activeSelf);
        Assert.Equal(0, four.FillImage.fillAmount);
    }
}
