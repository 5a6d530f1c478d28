// Stand-in for the Unity engine, not Unity itself: the UI image and button that the scripts in src/ and the start use.
using System;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color = Color.white;
    }

    public class Button : Behaviour
    {
        public Action onClick;
    }
}
