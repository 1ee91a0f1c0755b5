/*
 * Shows the level object that matches the "Level" preference. Start hides all twenty entries.
 * Update then activates LEVELS[Level - 1] every frame.
 */
using UnityEngine;

public class Levels: MonoBehaviour
{

	public GameObject[] LEVELS;

	void Start ()
	{
		// LEVELS needs at least 20 entries.
		for (int i = 0; i < 20; i++)
		{
			LEVELS [i].SetActive (false);
		}
	}


	void Update ()
	{
		// At most one of these checks matches. A value of 0 or above 20 leaves every level hidden.
		// Nothing here deactivates a level, so a change of "Level" during the scene would leave
		// two levels active.
		if (PlayerPrefs.GetInt ("Level") == 1)
		{
			LEVELS [0].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 2)
		{
			LEVELS [1].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 3)
		{
			LEVELS [2].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 4)
		{
			LEVELS [3].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 5)
		{
			LEVELS [4].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 6)
		{
			LEVELS [5].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 7)
		{
			LEVELS [6].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 8)
		{
			LEVELS [7].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 9)
		{
			LEVELS [8].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 10)
		{
			LEVELS [9].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 11)
		{
			LEVELS [10].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 12)
		{
			LEVELS [11].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 13)
		{
			LEVELS [12].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 14)
		{
			LEVELS [13].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 15)
		{
			LEVELS [14].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 16)
		{
			LEVELS [15].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 17)
		{
			LEVELS [16].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 18)
		{
			LEVELS [17].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 19)
		{
			LEVELS [18].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 20)
		{
			// Level 20 maps to the last index, 19.
			LEVELS [19].SetActive (true);
		}
	}
}
