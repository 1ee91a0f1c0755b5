// The main menu, car and level choice, the loading screen and the level start, through the game's
// own scenes.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Engine
{
    /// <summary>
    /// All the menu scripts sit on the scene object named "Menu".
    /// </summary>
    static T Menu<T>() where T : Component
    {
        return GameObject.Find("Menu").GetComponent<T>();
    }

    [Fact]
    public void MainMenuHidesTheCarsUntilPlay()
    {
        Load("MainMenu");
        Mainmenu menu = Menu<Mainmenu>();
        // At load, the car row and its selection stay hidden, and exactly one StartApp ad is
        // counted.
        Assert.False(menu.Cars.activeSelf || menu.CarSelection.activeSelf);
        Assert.Equal(1, Count("StartApp ad shown"));
        PlayerPrefs.SetInt("NextLevel", 1);
        menu.Play();
        Assert.False(menu.MainMenuPanel.activeSelf);
        Assert.True(menu.Cars.activeSelf && menu.CarSelection.activeSelf);
        // Play also clears NextLevel to 0, so a later menu load opens on the main panel.
        Assert.Equal(0, PlayerPrefs.GetInt("NextLevel"));
        // Each link button records the page it opens, which the test reads back through
        // Application.openedURL.
        menu.RateUs();
        Assert.Equal("https://play.google.com/store/apps/details?id=com.example.parkinggame&hl=en", Application.openedURL);
        menu.More();
        Assert.Equal("https://play.google.com/store/apps/developer?id=ExampleStudio&hl=en", Application.openedURL);
        PlayerPrefs.SetInt("NextLevel", 1);
        // Quit clears NextLevel before quitting, like Play does.
        menu.Quit();
        Assert.True(Application.hasQuit);
        Assert.Equal(0, PlayerPrefs.GetInt("NextLevel"));
    }

    [Fact]
    public void NextCarSlidesTheRowAndSelectOpensTheLevels()
    {
        Load("MainMenu");
        Menu<Mainmenu>().Play();
        CarSelectionScript selection = Menu<CarSelectionScript>();
        selection.NextCar();
        PlayerLoop.Frame();
        // Counter is static and shared across tests. One NextCar moves it from 0 to 1, slides the
        // row to x = -20 (20 units per car) and writes Car = Counter + 1 = 2.
        Assert.Equal(1, CarSelectionScript.Counter);
        Assert.Equal(-20, selection.CarSelection.position.x, 3);
        Assert.Equal(2, PlayerPrefs.GetInt("Car"));
        selection.Select();
        Assert.True(selection.CarSelectionSound.GetComponent<AudioSource>().isPlaying);
        Assert.True(selection.LevelSelectionPanel.activeSelf);
        // Select plays the selection sound, opens the level panel and hides the cars.
        Assert.False(selection.Cars.activeSelf);
        selection.Cars.SetActive(true);
        // Back hides the cars even when they were shown by hand, and returns to the main panel.
        selection.Back();
        Assert.True(selection.MainPanel.activeSelf);
        Assert.False(selection.Cars.activeSelf);
        // The NextLevel pref is reread each frame: 1 hides the car row and 0 shows it again.
        PlayerPrefs.SetInt("NextLevel", 1);
        PlayerLoop.Frame();
        Assert.False(selection.CarSelection.gameObject.activeSelf);
        PlayerPrefs.SetInt("NextLevel", 0);
        PlayerLoop.Frame();
        Assert.True(selection.CarSelection.gameObject.activeSelf);
    }

    [Fact]
    public void AfterTheFifthCarTheRowGoesBackToTheStart()
    {
        Load("MainMenu");
        CarSelectionScript selection = Menu<CarSelectionScript>();
        for (int i = 0; i < 4; i++)
        {
            selection.NextCar();
        }
        // Four steps give Counter 4 and x = -20 × 4 = -80.
        Assert.Equal(4, CarSelectionScript.Counter);
        Assert.Equal(-80, selection.CarSelection.position.x, 3);
        // A fifth step wraps Counter to 0 and the row back to x = 0, so there are five cars,
        // counted 0 to 4.
        selection.NextCar();
        Assert.Equal(0, CarSelectionScript.Counter);
        Assert.Equal(0, selection.CarSelection.position.x, 3);
    }

    [Fact]
    public void ALockedCarCannotBeSelectedAndShowsItsHint()
    {
        // Both values are set before Load because the scene reads them at start: the row opens at
        // x = -20 for Counter 1.
        CarSelectionScript.Counter = 1;
        PlayerPrefs.SetInt("MyCar2", 1);
        Load("MainMenu");
        CarSelectionScript selection = Menu<CarSelectionScript>();
        Button select = selection.SelectButton.GetComponent<Button>();
        Assert.True(select.interactable);
        // With MyCar2 set, the car at Counter 1 is selectable and the Level5 hint stays hidden.
        Assert.False(selection.Level5.activeSelf);
        Assert.Equal(-20, selection.CarSelection.position.x, 3);
        selection.NextCar();
        PlayerLoop.Frame();
        Assert.Equal(-40, selection.CarSelection.position.x, 3);
        // The car at Counter 2 has no unlock key set, so Select is disabled and the Level9 hint
        // shows. Car is still written as 3.
        Assert.False(select.interactable);
        Assert.True(selection.Level9.activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("Car"));
    }

    [Fact]
    public void AOneFingerDragTurnsTheCarThatCounterNames()
    {
        // Counter 2 picks the car object named "ForceZ" for turning, and must be set before the
        // scene loads.
        CarSelectionScript.Counter = 2;
        Load("MainMenu");
        Menu<Mainmenu>().Play();
        Transform car = GameObject.Find("ForceZ").transform;
        Touch drag = new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(10, 0) };
        Input.SetTouches(drag);
        PlayerLoop.Frame();
        // A 10-pixel drag along x turns the car by -5 degrees, which Unity reads back as 355.
        Assert.Equal(355, car.localEulerAngles.y, 2);
        // With two touches the car does not turn, so the angle stays at 355.
        Input.SetTouches(drag, drag);
        PlayerLoop.Frame();
        Assert.Equal(355, car.localEulerAngles.y, 2);
    }

    [Fact]
    public void LevelListShowsTheLocksAndLevelOneLoads()
    {
        Load("MainMenu");
        LevelSelection levels = Menu<LevelSelection>();
        // Every lock starts shown when no level keys are set.
        Assert.All(levels.Locks, l => Assert.True(l.activeSelf));
        PlayerPrefs.SetInt("Level3", 1);
        PlayerLoop.Frame();
        // Locks[1] follows the Level3 key and is reread each frame, while Locks[0] stays shown.
        Assert.False(levels.Locks[1].activeSelf);
        Assert.True(levels.Locks[0].activeSelf);
        levels.Back();
        Assert.True(levels.Cars.activeSelf && levels.CarSelection.activeSelf);
        Assert.False(levels.LevelSelectionP.activeSelf);
        // Level 1 needs no key. It writes Level = 1 and loads the loading screen on the next
        // frame.
        levels.Level1();
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
        PlayerLoop.Frame();
        Assert.Equal("LoadingScreen", Application.loadedLevelName);
    }

    [Fact]
    public void ALockedLevelButtonDoesNothingAndAnOpenOneLoads()
    {
        Load("MainMenu");
        LevelSelection levels = Menu<LevelSelection>();
        // Without the Level2 key, the button neither loads a scene nor writes Level, which stays
        // at its default of 0.
        levels.Level2();
        PlayerLoop.Frame();
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Assert.Equal(0, PlayerPrefs.GetInt("Level"));
        PlayerPrefs.SetInt("Level2", 1);
        PlayerPrefs.SetInt("NextLevel", 1);
        levels.Level2();
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        // An open level also clears NextLevel, like Play does.
        Assert.Equal(0, PlayerPrefs.GetInt("NextLevel"));
        PlayerLoop.Frame();
        Assert.Equal("LoadingScreen", Application.loadedLevelName);
    }

    [Fact]
    public void NextLevelOpensTheMenuOnTheLevelList()
    {
        // This is the state GUIManager.Next leaves behind, and it must be set before Load.
        PlayerPrefs.SetInt("NextLevel", 1);
        Load("MainMenu");
        LevelSelection levels = Menu<LevelSelection>();
        Assert.True(levels.Levels.activeSelf);
        Assert.False(levels.MainMenup.activeSelf || levels.Carselection.activeSelf);
    }

    [Fact]
    public void TheLoadingScreenLoadsLevelOneFiveSecondsLater()
    {
        PlayerPrefs.SetInt("Car", 1);
        // A time scale of 0, as a pause leaves it, is reset to 1 by the loading screen at start.
        Time.timeScale = 0;
        Load("LoadingScreen");
        Assert.Equal(1, Time.timeScale);
        // The switch to LEVEL1 falls between 4.9 s and 5.1 s.
        PlayerLoop.Run(4.9f);
        Assert.Equal("LoadingScreen", Application.loadedLevelName);
        PlayerLoop.Run(0.2f);
        Assert.Equal("LEVEL1", Application.loadedLevelName);
    }

    [Fact]
    public void TheLevelShowsAloneWithTheChosenCarOnItsSpawn()
    {
        PlayerPrefs.SetInt("Level", 3);
        PlayerPrefs.SetInt("Car", 3);
        // Loaded directly, without the Load helper, and then run one frame.
        Application.LoadLevel("LEVEL1");
        PlayerLoop.Frame();
        // The spawn is turned only after the first frame, and the car still takes the 90 degrees,
        // so the car is placed on a later frame.
        GameObject.Find("Spawn3").transform.Rotate(0, 90, 0);
        PlayerLoop.Frame();
        Levels levels = GameObject.Find("Game").GetComponent<Levels>();
        Carpositions positions = GameObject.Find("Game").GetComponent<Carpositions>();
        for (int i = 0; i < 20; i++)
        {
            // LEVELS has 20 entries and only index 2 (level 3) is active. Cars has five entries,
            // and i < 5 stops the index before reading past them. For i ≥ 5, both sides are false.
            Assert.Equal(i == 2, levels.LEVELS[i].activeSelf);
            Assert.Equal(i == 2, i < 5 && positions.Cars[i].activeSelf);
        }
        Assert.True(positions.ForceButton.activeSelf);
        Assert.False(positions.CalifButton.activeSelf);
        Transform car = positions.Cars[2].transform;
        // The asserts expect Spawn3 at x = 100.
        Assert.Equal(100, car.position.x, 3);
        Assert.Equal(90, car.localEulerAngles.y, 2);
        car.position = Vector3.zero;
        // Moving the car away is not undone on the next frame, so placement on the spawn happens
        // once.
        PlayerLoop.Frame();
        Assert.Equal(0, car.position.x, 3);
    }
}
