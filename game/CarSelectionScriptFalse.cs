/*
 * Shows CarSelection whenever PlayerPrefs "NextLevel" is not 1 and hides it when it is. The check
 * is repeated every frame, after Start has hidden it.
 */
using UnityEngine;
public class CarSelectionScriptFalse : MonoBehaviour {
    public GameObject CarSelection;
	void Start () {
        CarSelection.SetActive(false);

    }
	
	// Update is called once per frame
	void Update () {
        if (PlayerPrefs.GetInt("NextLevel") == 1)
        {
            CarSelection.SetActive(false);
        }
        else
        {
            CarSelection.SetActive(true);
        }

    }
}
