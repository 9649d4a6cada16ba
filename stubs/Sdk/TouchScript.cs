// Stand-in for TouchScript: TapGesture raises Tapped when its object is clicked; the other
// namespaces the game's using lines name are declared empty.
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
