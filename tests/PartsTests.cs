// The cameras, the small parts and the ads.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PartsTests : Engine
{
    [Fact]
    public void TheCameraButtonCyclesOrbitTopAndDrivingViews()
    {
        CameraRotation orbit = Add<CameraRotation>("OrbitCamera");
        Camera camera = orbit.gameObject.AddComponent<Camera>();
        orbit.transform.position = new Vector3(0, 0, -10);
        // The orbit camera moves around the Truck's transform, which stands at the origin.
        orbit.Truck = new GameObject("Truck").transform;
        orbit.Rccmain = new GameObject("Rccmain");
        orbit.TopCamera = new GameObject("TopCamera");
        orbit.CameraButton = Add<Button>("CameraButton");
        PlayerLoop.Frame();
        // The first press disables the button, enables this camera and hides Rccmain.
        orbit.CameraFunc();
        Assert.False(orbit.CameraButton.interactable);
        Assert.True(camera.enabled);
        Assert.False(orbit.Rccmain.activeSelf);
        PlayerLoop.Run(3);
        // The asserts expect x to read -10 at both 3 s and 3.5 s.
        Assert.Equal(-10, orbit.transform.position.x, 2);
        PlayerLoop.Run(0.5f);
        Assert.Equal(-10, orbit.transform.position.x, 2);
        Assert.False(orbit.CameraButton.interactable);
        PlayerLoop.Run(0.1f);
        // The button comes back between 3.5 s and 3.6 s, so another press cannot start during the
        // orbit.
        Assert.True(orbit.CameraButton.interactable);
        orbit.CameraFunc();
        orbit.CameraFunc();
        orbit.CameraFunc();
        // The fourth press leaves the top camera on, with Rccmain and this camera off.
        Assert.True(orbit.TopCamera.activeSelf);
        Assert.False(orbit.Rccmain.activeSelf || camera.enabled);
        orbit.CameraFunc();
        // The fifth press switches to Rccmain, and the sixth returns to the orbit camera.
        Assert.True(orbit.Rccmain.activeSelf);
        Assert.False(orbit.TopCamera.activeSelf || camera.enabled);
        orbit.CameraFunc();
        Assert.True(camera.enabled);
        Assert.False(orbit.Rccmain.activeSelf);
    }

    [Fact]
    public void TheOpeningOrbitStopsAfterSixSeconds()
    {
        CameraRotation1 intro = Add<CameraRotation1>("IntroCamera");
        intro.gameObject.AddComponent<Camera>();
        intro.transform.position = new Vector3(0, 0, -10);
        intro.Truck = new GameObject("Truck").transform;
        intro.Rccmain = new GameObject("Rccmain");
        intro.TopCamera = new GameObject("TopCamera");
        intro.Rotateable = new GameObject("Rotateable");
        PlayerLoop.Run(3);
        // From z = -10 around the Truck at the origin, the camera reaches z = 10 at 3 s, half a
        // circle, with all three views hidden during it.
        Assert.Equal(10, intro.transform.position.z, 2);
        Assert.False(intro.Rccmain.activeSelf || intro.TopCamera.activeSelf || intro.Rotateable.activeSelf);
        PlayerLoop.Run(3);
        Vector3 stopped = intro.transform.position;
        // Rccmain is turned on by hand after 6 s. It stays on, and the camera stays still, so the
        // script no longer moves the camera or hides the views.
        intro.Rccmain.SetActive(true);
        PlayerLoop.Run(1);
        Assert.Equal(stopped, intro.transform.position);
        Assert.True(intro.Rccmain.activeSelf);
    }

    [Fact]
    public void SmallPartsDoTheirOneThing()
    {
        GameObject car = Scenes.Car("Car");
        car.AddComponent<Steer>();
        AnimationSpeed animated = Add<AnimationSpeed>("Animated");
        Animator animator = animated.gameObject.AddComponent<Animator>();
        animated.speedAnim = 3;
        Rotta mover = Add<Rotta>("Mover");
        Rott spinner = Add<Rott>("Spinner");
        rotation copy = Add<rotation>("Rim");
        copy.Tyre = new GameObject("Tyre");
        copy.Tyre.transform.Rotate(0, 40, 0);
        // The first frame is expected to put the time scale back to 1 from 0.5, so the later 0.15
        // s run at normal speed.
        Time.timeScale = 0.5f;
        PlayerLoop.Frame();
        Assert.True(car.GetComponent<RCCCarControllerV2>().steeringWheelControl);
        Assert.Equal(3, animator.speed);
        Assert.Equal(1, Time.timeScale);
        // The rim copies the Tyre's local y angle of 40.
        Assert.Equal(40, copy.transform.localEulerAngles.y, 2);
        PlayerLoop.Run(0.15f);
        // After the first frame plus 0.15 s, the mover sits at z = 0.7 and the spinner's x angle
        // is 100/6 degrees.
        Assert.Equal(0.7f, mover.transform.position.z, 4);
        Assert.Equal(100 / 6f, spinner.transform.localEulerAngles.x, 2);
    }

    [Fact]
    public void FirstRaySeesOnlyTheNearestParkingWithinThree()
    {
        FirstRay ray = Add<FirstRay>("Ray");
        BoxCollider parking = Add<BoxCollider>("Parking");
        parking.gameObject.tag = "Parking";
        parking.transform.position = new Vector3(0, 0, 2);
        PlayerLoop.Frame();
        // The ray starts at the origin and hits a "Parking"-tagged box at z = 2.
        Assert.True(ray.RayHit);
        BoxCollider wall = Add<BoxCollider>("Wall");
        wall.transform.position = new Vector3(0, 0, 1);
        PlayerLoop.Frame();
        // An untagged wall at z = 1 is nearer, so the hit is not counted as parking.
        Assert.False(ray.RayHit);
        wall.gameObject.SetActive(false);
        parking.transform.position = new Vector3(0, 0, 4);
        PlayerLoop.Frame();
        // With the wall off, a unit box at z = 4 has its near face at 3.5, beyond the ray's range
        // of 3.
        Assert.False(ray.RayHit);
    }

    [Fact]
    public void TheInterstitialLoadsInAwakeAndShowsOnce()
    {
        Add<AdmobInterstitial>("Ads");
        PlayerLoop.Frame();
        // The interstitial is loaded in Awake and shown on the first frame.
        Assert.Equal(1, Count("Interstitial ad shown"));
        AndroidJavaObject plugin = new AndroidJavaObject("com.example.googleplayplugin.playads");
        // Loading again through the plugin leaves an ad loaded but not shown, so the count stays
        // at one.
        plugin.Call("playintads", AdmobInterstitial.InterUnit_Id);
        PlayerLoop.Run(0.1f);
        Assert.Equal(1, Count("Interstitial ad shown"));
        Assert.True(plugin.Call<bool>("isInterstitialLoaded"));
    }

    [Fact]
    public void EscapeShowsAStartAppAdIfThereIsOneElseQuits()
    {
        Add<StartAppBackPlugin>("BackButton");
        PlayerLoop.Frame();
        // The first Escape release shows the ad and does not quit.
        Input.ReleaseKey(KeyCode.Escape);
        PlayerLoop.Frame();
        Assert.Equal(1, Count("StartApp ad shown"));
        Assert.False(Application.hasQuit);
        // A second release quits, with no ad left to show.
        Input.ReleaseKey(KeyCode.Escape);
        PlayerLoop.Frame();
        Assert.True(Application.hasQuit);
    }
}
