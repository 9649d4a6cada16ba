// Stand-in for TouchScript: TapGesture (Tapped on a click) and the namespaces the game's usings name.
using System;
using UnityEngine;

namespace TouchScript
{
}

namespace TouchScript.Hit
{
}

namespace TouchScript.Behaviors
{
}

namespace TouchScript.Gestures.TransformGestures
{
}

namespace TouchScript.Gestures
{
    public class TapGesture : MonoBehaviour
    {
        public event EventHandler<EventArgs> Tapped;

        // A click delivered to this object (the host's OnClick message) is a tap.
        private void OnClick()
        {
            EventHandler<EventArgs> handler = Tapped;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
