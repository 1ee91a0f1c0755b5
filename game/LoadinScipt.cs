/*
 * Loads LEVEL1 five seconds after start, restoring timeScale first because Invoke waits in scaled
 * time.
 */
using UnityEngine;

public class LoadinScipt : MonoBehaviour {

    void Start()
    {
        Time.timeScale = 1;
        Invoke("LoadLevelScene", 5f);
    }
	
	
	void Update ()
    {
	}

    void LoadLevelScene()
    {
        print("main");
        Application.LoadLevel("LEVEL1");
    }
}
