/*
 * Runs the menu's level panel. Start opens that panel directly when NextLevel is 1 and shows a
 * lock for each of levels 2 to 20. Update hides each lock whose "LevelN" preference holds 1. Each
 * LevelN button handler writes the chosen number to the "Level" preference and loads the
 * LoadingScreen scene, but only if that level's unlock key is 1. Level 1 has no lock.
 * Levels.Update later reads "Level" to choose which level object to show. Back returns to the car
 * selection view.
 */
using UnityEngine;

public class LevelSelection: MonoBehaviour
{

	public GameObject Cars, CarSelection, LevelSelectionP;
	public GameObject[] Locks;
	public GameObject MainMenup,Carselection,Levels;
	bool Once;
	void Start ()
	{
		Once = true;
		// GUIManager.Next writes NextLevel = 1. Because Once is set true just above, this check
		// depends only on the preference.
		if (PlayerPrefs.GetInt ("NextLevel") == 1 && Once)
		{
			MainMenup.SetActive (false);
			Carselection.SetActive (false);
			Levels.SetActive (true);
			Once = false;
		}
		// Nineteen locks cover levels 2 to 20, so Locks needs at least 19 entries.
		for (int i = 0; i < 19; i++)
		{
			Locks [i].SetActive (true);
		}
	}

	void Update ()
	{
	
		// The key LevelN maps to Locks[N - 2], for example Level7 hides Locks[5]. Update never
		// shows a lock again once it is hidden.
		if (PlayerPrefs.GetInt ("Level2") == 1)
		{	
			Locks [0].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level3") == 1)
		{	
			Locks [1].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level4") == 1)
		{	
			Locks [2].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level5") == 1)
		{	
			Locks [3].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level6") == 1)
		{	
			Locks [4].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level7") == 1)
		{	
			Locks [5].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level8") == 1)
		{	
			Locks [6].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level9") == 1)
		{	
			Locks [7].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level10") == 1)
		{	
			Locks [8].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level11") == 1)
		{	
			Locks [9].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level12") == 1)
		{	
			Locks [10].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level13") == 1)
		{	
			Locks [11].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level14") == 1)
		{	
			Locks [12].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level15") == 1)
		{	
			Locks [13].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level16") == 1)
		{	
			Locks [14].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level17") == 1)
		{	
			Locks [15].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level18") == 1)
		{	
			Locks [16].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level19") == 1)
		{	
			Locks [17].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level20") == 1)
		{	
			Locks [18].SetActive (false);
		}
	}

	public void Back ()
	{
		// Back uses Cars, CarSelection and LevelSelectionP, which are separate fields from the
		// Carselection and Levels objects used in Start.
		Cars.SetActive (true);
		CarSelection.SetActive (true);
		LevelSelectionP.SetActive (false);
	}

	public void Level1 ()
	{	PlayerPrefs.SetInt ("NextLevel",0);
		
		// Levels.Update reads this value, so 1 activates LEVELS[0].
		PlayerPrefs.SetInt ("Level", 1);
		Application.LoadLevel ("LoadingScreen");
	}
	
	public void Level2 ()
	{
		// If the level's key is not 1, the button does nothing.
		if (PlayerPrefs.GetInt ("Level2") == 1)
		{
		PlayerPrefs.SetInt ("NextLevel",0);
		PlayerPrefs.SetInt ("Level", 2);
		Application.LoadLevel ("LoadingScreen");
		}
	}
	
	public void Level3 ()
	{
		if (PlayerPrefs.GetInt ("Level3") == 1)
		{
		PlayerPrefs.SetInt ("NextLevel",0);
		PlayerPrefs.SetInt ("Level", 3);
		Application.LoadLevel ("LoadingScreen");
		}
	}
	
	public void Level4 ()
	{
		if (PlayerPrefs.GetInt ("Level4") == 1)
		{
		PlayerPrefs.SetInt ("NextLevel",0);
		PlayerPrefs.SetInt ("Level", 4);
		Application.LoadLevel ("LoadingScreen");
		}
	}
	
	public void Level5 ()
	{
		if (PlayerPrefs.GetInt ("Level5") == 1)
		{
		PlayerPrefs.SetInt ("NextLevel",0);
		PlayerPrefs.SetInt ("Level", 5);
		Application.LoadLevel ("LoadingScreen");
		}
	}
	
	public void Level6 ()
	{
		if (PlayerPrefs.GetInt ("Level6") == 1)
		{
		PlayerPrefs.SetInt ("NextLevel",0);
		PlayerPrefs.SetInt ("Level", 6);
		Application.LoadLevel ("LoadingScreen");
		}
	}
	
	public void Level7 ()
	{
		if (PlayerPrefs.GetInt ("Level7") == 1)
		{
		PlayerPrefs.SetInt ("NextLevel",0);
		PlayerPrefs.SetInt ("Level", 7);
		Application.LoadLevel ("LoadingScreen");
		}
	}

	public void Level8 ()
	{
		if (PlayerPrefs.GetInt ("Level8") == 1)
		{
		PlayerPrefs.SetInt ("NextLevel",0);
		PlayerPrefs.SetInt ("Level", 8);
		Application.LoadLevel ("LoadingScreen");
		}
	}

	public void Level9 ()
	{
		if (PlayerPrefs.GetInt ("Level9") == 1)
		{
		PlayerPrefs.SetInt ("NextLevel",0);
		PlayerPrefs.SetInt ("Level", 9);
		Application.LoadLevel ("LoadingScreen");
		}
	}

	public void Level10 ()
	{
		if (PlayerPrefs.GetInt ("Level10") == 1)
		{
		PlayerPrefs.SetInt ("NextLevel",0);
		PlayerPrefs.SetInt ("Level", 10);
		Application.LoadLevel ("LoadingScreen");
		}
	}

	public void Level11 ()
	{
		if (PlayerPrefs.GetInt ("Level11") == 1)
		{
		PlayerPrefs.SetInt ("NextLevel",0);
		PlayerPrefs.SetInt ("Level", 11);
		Application.LoadLevel ("LoadingScreen");
		}
	}

	public void Level12 ()
	{
		if (PlayerPrefs.GetInt ("Level12") == 1)
		{PlayerPrefs.SetInt ("NextLevel",0);
		// For example, Level = 12 makes Levels activate LEVELS[11].
		PlayerPrefs.SetInt ("Level", 12);
		Application.LoadLevel ("LoadingScreen");
		}
	}

	public void Level13 ()
	{
		if (PlayerPrefs.GetInt ("Level13") == 1)
		{PlayerPrefs.SetInt ("NextLevel",0);
		PlayerPrefs.SetInt ("Level", 13);
		Application.LoadLevel ("LoadingScreen");
		}
	}

	public void Level14 ()
	{
		if (PlayerPrefs.GetInt ("Level14") == 1)
		{
		PlayerPrefs.SetInt ("NextLevel",0);
		PlayerPrefs.SetInt ("Level", 14);
		Application.LoadLevel ("LoadingScreen");
		}
	}

	public void Level15 ()
	{
		if (PlayerPrefs.GetInt ("Level15") == 1)
		{
		PlayerPrefs.SetInt ("NextLevel",0);
		PlayerPrefs.SetInt ("Level", 15);
		Application.LoadLevel ("LoadingScreen");
		}
	}

	public void Level16 ()
	{
		if (PlayerPrefs.GetInt ("Level16") == 1)
		{
		PlayerPrefs.SetInt ("NextLevel",0);
		PlayerPrefs.SetInt ("Level", 16);
		Application.LoadLevel ("LoadingScreen");
		}
	}

	public void Level17 ()
	{
		if (PlayerPrefs.GetInt ("Level17") == 1)
		{
		PlayerPrefs.SetInt ("NextLevel",0);
		PlayerPrefs.SetInt ("Level", 17);
		Application.LoadLevel ("LoadingScreen");
		}
	}

	public void Level18 ()
	{
		if (PlayerPrefs.GetInt ("Level18") == 1)
		{
		PlayerPrefs.SetInt ("NextLevel",0);
		PlayerPrefs.SetInt ("Level", 18);
		Application.LoadLevel ("LoadingScreen");
		}
	}

	public void Level19 ()
	{
		if (PlayerPrefs.GetInt ("Level19") == 1)
		{
		PlayerPrefs.SetInt ("NextLevel",0);
		PlayerPrefs.SetInt ("Level", 19);
		Application.LoadLevel ("LoadingScreen");
		}
	}

	public void Level20 ()
	{
		// Level 20 is the highest: it is unlocked by hiding Locks[18] and shown as LEVELS[19].
		if (PlayerPrefs.GetInt ("Level20") == 1)
		{
		PlayerPrefs.SetInt ("NextLevel",0);
		PlayerPrefs.SetInt ("Level", 20);
		Application.LoadLevel ("LoadingScreen");
		}
	}
}
