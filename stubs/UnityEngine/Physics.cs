// Stand-in for Unity's colliders and LayerMask: they keep what is set on them; no physics runs.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    public struct LayerMask
    {
        // Unity's built-in layers; the project's own layer names are not known, so they are not found (-1).
        private static readonly string[] s_Names = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };

        public static int NameToLayer(string layerName)
        {
            return System.Array.IndexOf(s_Names, layerName);
        }
    }
}
