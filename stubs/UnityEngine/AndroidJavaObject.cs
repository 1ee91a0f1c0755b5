// Stand-in for UnityEngine.AndroidJavaObject with the game's Android interstitial plug-in class
// "com.example.googleplayplugin.playads" behind it. There is no Java here and no ad network: one
// interstitial can be loaded, asked after and shown, which uses it up.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        static bool interstitialLoaded;

        public AndroidJavaObject(string className, params object[] args)
        {
        }

        public void Call(string methodName, params object[] args)
        {
            if (methodName == "playintads")
            {
                interstitialLoaded = true;
            }
            if (methodName == "displayInterstitial" && interstitialLoaded)
            {
                Console.WriteLine("Interstitial ad shown");
                interstitialLoaded = false;
            }
        }

        public T Call<T>(string methodName, params object[] args)
        {
            // "isInterstitialLoaded" is the plug-in's only query.
            return (T)(object)interstitialLoaded;
        }
    }
}
