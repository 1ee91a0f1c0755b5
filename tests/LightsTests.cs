// The cars' brake lights and reverse sound, driven by the pedal controls.
using UnityEngine;
using Xunit;

public class LightsTests : Engine
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets a fresh car and reverse sound
    /// from the constructor.
    /// </summary>
    RCCCarControllerV2 car;
    GameObject sound;

    public LightsTests()
    {
        car = Scenes.Car("Car").GetComponent<RCCCarControllerV2>();
        sound = Add<AudioSource>("ReverseSound").gameObject;
    }

    /// <summary>
    /// The object's Renderer material carries the colours that Emission reads back.
    /// </summary>
    static GameObject Light(string name)
    {
        return Add<Renderer>(name).gameObject;
    }

    static Color Emission(GameObject light)
    {
        return light.GetComponent<Renderer>().material.GetColor("_EmissionColor");
    }

    [Fact]
    public void BrakeLightsAndTheReverseSoundFollowThePedals()
    {
        Lights lights = car.gameObject.AddComponent<Lights>();
        lights.LeftLight = Light("Left");
        lights.RightLight = Light("Right");
        lights.ReverseSound = sound;
        // Presets the left light's emission to white before any frame runs.
        lights.LeftLight.GetComponent<Renderer>().material.SetColor("_EmissionColor", Color.white);
        AudioSource reverse = sound.GetComponent<AudioSource>();
        car.brakePedalUI.input = 1;
        // After 0.9 s of brake, the right light shows the braking colour and the reverse sound has
        // not started yet.
        PlayerLoop.Run(0.9f);
        Assert.Equal(new Color(0.85f, 0.17f, 0.18f, 0.1f), Emission(lights.RightLight));
        Assert.False(reverse.isPlaying);
        // By 1.1 s of brake the sound plays, so the brake is taken as reverse once held for about
        // one second (0.9 s is too short, 1.1 s is enough).
        PlayerLoop.Run(0.2f);
        Assert.True(reverse.isPlaying);
        // A sound stopped by hand is not restarted while the brake stays held, so it is started
        // once, not every frame.
        reverse.Stop();
        PlayerLoop.Frame();
        Assert.False(reverse.isPlaying);
        reverse.Play();
        // Releasing the brake stops a playing reverse sound within one frame and returns the right
        // light to white.
        car.brakePedalUI.input = 0;
        PlayerLoop.Frame();
        Assert.False(reverse.isPlaying);
        Assert.Equal(Color.white, Emission(lights.RightLight));
        // The handbrake turns both lights to opaque red (1, 0, 0, 1).
        car.handbrakeUI.input = 1;
        PlayerLoop.Frame();
        Assert.Equal(new Color(1, 0, 0, 1), Emission(lights.LeftLight));
        Assert.Equal(new Color(1, 0, 0, 1), Emission(lights.RightLight));
        car.brakePedalUI.input = 1;
        // With the handbrake still held, 0.9 s of brake leaves the sound silent.
        PlayerLoop.Run(0.9f);
        Assert.False(reverse.isPlaying);
    }

    [Fact]
    public void LancerLightsSwapToTheBrakeMaterial()
    {
        LancerLights lights = Add<LancerLights>("TailLights");
        lights.gameObject.AddComponent<Renderer>();
        lights.BrakeLightsMaterial = new Material[] { new Material(), new Material() };
        lights.Car = car.gameObject;
        lights.ReverseSound = sound;
        car.brakePedalUI.input = 1;
        PlayerLoop.Frame();
        // Assert.Same checks that the renderer holds the second array element itself.
        Assert.Same(lights.BrakeLightsMaterial[1], lights.GetComponent<Renderer>().material);
    }

    [Fact]
    public void ForceZLightsShowTheBrakeColour()
    {
        ForceZLights lights = car.gameObject.AddComponent<ForceZLights>();
        lights.LeftLight = Light("Left");
        lights.RightLight = Light("Right");
        lights.ReverseSound = sound;
        PlayerLoop.Frame();
        // Before braking, one frame turns the left light off.
        Assert.False(lights.LeftLight.activeSelf);
        car.brakePedalUI.input = 1;
        PlayerLoop.Frame();
        Assert.True(lights.LeftLight.activeSelf);
        // A three-argument Color gets alpha 1, so the expected grey is (0.2, 0.2, 0.2, 1).
        Assert.Equal(new Color(0.2f, 0.2f, 0.2f), Emission(lights.RightLight));
    }

    [Fact]
    public void ForceZLights1ShowTheBrakeColour()
    {
        ForceZLights1 lights = car.gameObject.AddComponent<ForceZLights1>();
        lights.LeftLight = Light("Left");
        lights.RightLight = Light("Right");
        lights.ReverseSound = sound;
        car.brakePedalUI.input = 1;
        PlayerLoop.Frame();
        Assert.True(lights.RightLight.activeSelf);
        Assert.Equal(new Color(0.24f, 1, 0), Emission(lights.LeftLight));
    }

    [Fact]
    public void ForceZLights2ShowTheBrakeColour()
    {
        ForceZLights2 lights = car.gameObject.AddComponent<ForceZLights2>();
        lights.LeftLight = Light("Left");
        lights.RightLight = Light("Right");
        lights.ReverseSound = sound;
        car.brakePedalUI.input = 1;
        PlayerLoop.Frame();
        Assert.True(lights.RightLight.activeSelf);
        // This variant sets "_Color" rather than "_EmissionColor", so the helper Emission is not
        // used here.
        Assert.Equal(Color.green, lights.LeftLight.GetComponent<Renderer>().material.GetColor("_Color"));
    }

    [Fact]
    public void ForceZLights3ShowTheBrakeColourOnAllFive()
    {
        ForceZLights3 lights = car.gameObject.AddComponent<ForceZLights3>();
        GameObject[] five = { Light("Left"), Light("Right"), Light("Light3"), Light("Light4"), Light("Light5") };
        lights.LeftLight = five[0];
        lights.RightLight = five[1];
        lights.Light3 = five[2];
        lights.Light4 = five[3];
        lights.Light5 = five[4];
        lights.ReverseSound = sound;
        car.brakePedalUI.input = 1;
        PlayerLoop.Frame();
        // Braking turns on all five lights and gives each a white emission.
        Assert.All(five, l => Assert.True(l.activeSelf));
        Assert.All(five, l => Assert.Equal(Color.white, Emission(l)));
    }
}
