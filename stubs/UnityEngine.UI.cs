// Stand-in for Unity's UI package (UnityEngine.UI): the Image and Button the scripts use. Nothing is drawn.
using System;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1;

        // Clamped to 0..1, as Unity clamps it.
        public float fillAmount
        {
            get { return fill; }
            set { fill = Math.Clamp(value, 0f, 1f); }
        }
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}
