// The engine's part of a run without Unity: the three scenes the scripts load, built in code with
// just the objects, names, tags and fields that those scenes give the scripts. Scene files are not
// rebuilt.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Register hands each builder below to PlayerLoop. A builder runs when its scene loads, after all
/// objects of the previous scene are erased. The scripts it adds get Awake and Start on the next
/// frame, so every field set here is already in place when they run.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Both scenes build from this one list by index: slot i of the menu's row and cars[i] in
    /// LEVEL1 get the same name. Reordering it changes both together.
    /// </summary>
    public static readonly string[] CarNames = { "MURCIELAGO640", "Car-2", "ForceZ", "california", "LANCEREVOX" };

    // In build order: the index is the build index.
    public static void Register()
    {
        // The order of these calls sets the build indices: MainMenu 0, LoadingScreen 1, LEVEL1 2.
        // A load by number goes to whatever sits at that position, so inserting a scene shifts
        // every later index.
        PlayerLoop.AddScene("MainMenu", MainMenu);
        PlayerLoop.AddScene("LoadingScreen", LoadingScreen);
        PlayerLoop.AddScene("LEVEL1", Level1);
    }

    /// <summary>
    /// A null parent leaves the object at the root. Otherwise, switching the parent off also hides
    /// the child from Find and from the frame's script calls, since both check activeInHierarchy.
    /// </summary>
    public static GameObject Child(string name, GameObject parent)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
        {
            go.transform.SetParent(parent.transform);
        }
        return go;
    }

    // A drivable car: tagged Player, with a body, a box and the car controller with its two pedals.
    public static GameObject Car(string name)
    {
        GameObject car = new GameObject(name);
        car.tag = "Player";
        // Contacts are only reported for pairs where at least one box has a Rigidbody. The parking
        // zones have none, so without this body the car would never raise their trigger messages.
        car.AddComponent<Rigidbody>();
        car.AddComponent<BoxCollider>().size = new Vector3(2, 1, 4);
        RCCCarControllerV2 controller = car.AddComponent<RCCCarControllerV2>();
        controller.brakePedalUI = Child("BrakePedal", car).AddComponent<RCCPedalUI>();
        controller.handbrakeUI = Child("HandbrakePedal", car).AddComponent<RCCPedalUI>();
        return car;
    }

    static void MainMenu()
    {
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        GameObject mainPanel = new GameObject("MainMenuPanel");
        GameObject carPanel = new GameObject("CarSelectionPanel");
        GameObject levelPanel = new GameObject("LevelSelectionPanel");
        GameObject cars = new GameObject("Cars");
        // The row of cars that NextCar slides along x, one car every 20 units.
        GameObject row = Child("CarSelection", cars);
        // The cars sit at x = 0, 20, 40, 60 and 80.
        for (int i = 0; i < 5; i++)
        {
            Child(CarNames[i], row).transform.position = new Vector3(20 * i, 0, 0);
        }
        GameObject select = Child("Select", carPanel);
        select.AddComponent<Button>();
        GameObject sound = new GameObject("CarSelectionSound");
        sound.AddComponent<AudioSource>();

        // Every menu script lives on this one object, which Program finds by the name "Menu".
        // Several fields of different scripts point at the same panel objects, so hiding a panel
        // through one script hides it for all of them.
        GameObject menu = new GameObject("Menu");
        Mainmenu mainmenu = menu.AddComponent<Mainmenu>();
        mainmenu.MainMenuPanel = mainPanel;
        mainmenu.CarSelection = carPanel;
        mainmenu.Cars = cars;
        CarSelectionScript selection = menu.AddComponent<CarSelectionScript>();
        selection.CarSelection = row.transform;
        selection.LevelSelectionPanel = levelPanel;
        selection.MainPanel = mainPanel;
        selection.Cars = cars;
        selection.CarSelectionSound = sound;
        selection.SelectButton = select;
        selection.Level5 = Child("Level5", carPanel);
        selection.Level9 = Child("Level9", carPanel);
        selection.Level12 = Child("Level12", carPanel);
        selection.Level17 = Child("Level17", carPanel);
        menu.AddComponent<CarSelectionScriptFalse>().CarSelection = row;
        CarRotation rotation = menu.AddComponent<CarRotation>();
        rotation.RotationSpeed = 0.5f;
        rotation.Select = select;
        LevelSelection levels = menu.AddComponent<LevelSelection>();
        levels.Cars = cars;
        levels.CarSelection = carPanel;
        levels.Carselection = carPanel;
        levels.LevelSelectionP = levelPanel;
        levels.Levels = levelPanel;
        levels.MainMenup = mainPanel;
        // Locks[i] is named Lock(i+2), so Locks[0] belongs to level 2 and Locks[18] to level 20;
        // level 1 has no lock. The locks are children of the level panel, so they drop out of Find
        // while that panel is off.
        levels.Locks = new GameObject[19];
        for (int i = 0; i < 19; i++)
        {
            levels.Locks[i] = Child("Lock" + (i + 2), levelPanel);
        }
        menu.AddComponent<StartAppBackPlugin>();
    }

    static void LoadingScreen()
    {
        new GameObject("Loading").AddComponent<LoadinScipt>();
    }

    static void Level1()
    {
        GameObject rccpre = new GameObject("rccpre");
        new GameObject("HealthBar").AddComponent<Image>().fillAmount = 0;
        new GameObject("levelcompletesound").AddComponent<AudioSource>();
        GameObject levelComplete = new GameObject("LevelComplete");
        // Every car is built switched off. Until a script turns one on, it is skipped by Find,
        // FindGameObjectWithTag, the physics contacts and the script calls.
        GameObject[] cars = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            cars[i] = Car(CarNames[i]);
            cars[i].SetActive(false);
        }

        GameObject game = new GameObject("Game");
        Levels levels = game.AddComponent<Levels>();
        levels.LEVELS = new GameObject[20];
        Carpositions positions = game.AddComponent<Carpositions>();
        positions.Cars = cars;
        positions.Carplacements = new Transform[20];
        // LEVELS[i] is named Level(i+1), and its spawn sits at x = 50i. For example, level 1
        // spawns at the origin and level 3 at x = 100.
        for (int i = 0; i < 20; i++)
        {
            levels.LEVELS[i] = new GameObject("Level" + (i + 1));
            positions.Carplacements[i] = new GameObject("Spawn" + (i + 1)).transform;
            positions.Carplacements[i].position = new Vector3(50 * i, 0, 0);
        }
        positions.MurcielagoButton = new GameObject("MurcielagoButton");
        positions.Car2Button = new GameObject("Car2Button");
        positions.ForceButton = new GameObject("ForceButton");
        positions.CalifButton = new GameObject("CalifButton");
        positions.LancerButton = new GameObject("LancerButton");
        GUIManager gui = game.AddComponent<GUIManager>();
        gui.GameOverPanel = new GameObject("GameOverPanel");
        gui.PausePanel = new GameObject("PausePanel");
        gui.Rccpre = rccpre;
        gui.PauseButt = new GameObject("PauseButton");
        gui.LevelComplete = levelComplete;
        gui.Cars = cars;

        // Level 1's spot, 10 units ahead of its spawn: the car is parked when it stands in both zones.
        GameObject spot = Child("ParkingSpot", levels.LEVELS[0]);
        spot.transform.position = new Vector3(0, 0, 10);
        ParkingSpot parking = spot.AddComponent<ParkingSpot>();
        // Worked example, with the car's 2x1x4 box against a 3x2x1 zone. They overlap while the
        // car centre stays within 2.5 of the zone in x and z, and within 1.5 in y. The car at the
        // spot's (0,0,10) is 1 from each zone, so it overlaps both. At its spawn it is 9 away in
        // z, so it overlaps neither. Both zones hold together only for z between 8.5 and 11.5.
        parking.FirstCollider = Zone("Zone1", spot, new Vector3(0, 0, 9));
        parking.SecondCollider = Zone("Zone2", spot, new Vector3(0, 0, 11));
        parking.Rematch = Child("Rematch", spot);
        parking.LevelComplete = levelComplete;
        parking.RccCanvas = rccpre;
        parking.Cars = cars;
        parking.FillImage = Child("FillImage", spot).AddComponent<Image>();
    }

    // A trigger zone of a parking spot, 3 wide and 1 deep.
    public static GameObject Zone(string name, GameObject spot, Vector3 position)
    {
        // The zone has no Rigidbody, so it reports contacts only with a box that carries one, such
        // as a car, and never with the other zone.
        GameObject zone = Child(name, spot);
        zone.transform.position = position;
        BoxCollider box = zone.AddComponent<BoxCollider>();
        box.size = new Vector3(3, 2, 1);
        box.isTrigger = true;
        ParkingDetect detect = zone.AddComponent<ParkingDetect>();
        detect.Arrow = Child("Arrow", zone);
        detect.Here = Child("Here", zone);
        return zone;
    }
}
