// Stand-in for StartApp's ad SDK (namespace StartApp). No ad network: loadAd loads one ad, and
// showing it prints a line and uses it up.
using System;

namespace StartApp
{
    public static class StartAppWrapper
    {
        static bool loaded;

        public static void init()
        {
        }

        public static void loadAd()
        {
            loaded = true;
        }

        public static void showAd()
        {
            if (loaded)
            {
                Console.WriteLine("StartApp ad shown");
                loaded = false;
            }
        }

        // Shows the loaded ad, if any; true keeps the game open.
        public static bool onBackPressed(string gameObjectName)
        {
            bool shown = loaded;
            showAd();
            return shown;
        }
    }
}
