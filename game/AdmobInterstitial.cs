/*
 * Creates a Java-side ad object on Awake, requests an interstitial with the stored unit id, and
 * shows it each frame that it reports loaded while bol_ is still true.
 */
using System;
using UnityEngine;

[Serializable]
public class AdmobInterstitial : MonoBehaviour
{
    [NonSerialized]
    private static AdmobInterstitial s_Controller;
    [NonSerialized]
    private static AndroidJavaObject jo;
    [NonSerialized]
    private static int iTime;
    [NonSerialized]
    public static string InterUnit_Id = "YOUR_INTERSTITIAL_AD_UNIT_ID";
    public bool bol_ = true;

    public void Awake()
    {
        s_Controller = this;
        jo = new AndroidJavaObject("com.example.googleplayplugin.playads");
        jo.Call("playintads", InterUnit_Id);
    }

    public void Update()
    {
        if (jo.Call<bool>("isInterstitialLoaded") && bol_)
        {
            // Cleared before the display call, so later frames skip showing even while the ad
            // still reports loaded.
            bol_ = false;
            jo.Call("displayInterstitial");
        }
    }
}
