using StartApp;
using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        StartAppWrapper.loadAd();

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // A false result from onBackPressed quits the app on this key release.
            if (StartAppWrapper.onBackPressed(gameObject.name) == false)
            {
                exit();
            }

        }

    }



    void exit()
    {
        Application.Quit();
    }


}
