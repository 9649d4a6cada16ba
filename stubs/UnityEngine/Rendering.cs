// Stand-in for Unity's renderers, materials, shaders, textures, meshes, cameras, lightmaps, TextMesh, Font.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's rendering types with plain fields and in-memory state. Materials keep their
    /// properties in a dictionary, textures keep a pixel array, and renderers copy their shared
    /// materials the first time material or materials is read.
    /// </summary>
    public enum TextureFormat
    {
        RGBA32 = 4
    }

    public enum FontStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldAndItalic = 3
    }

    public class Shader : Object
    {
        private static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();

        public static int globalMaximumLOD = int.MaxValue;

        public int maximumLOD = int.MaxValue;

        // One shader object per name, as the player keeps each shader once.
        public static Shader Find(string name)
        {
            Shader shader;
            // Unlike Unity, where Find gives null for a shader name that does not exist, this stub
            // makes and keeps a new shader for any name.
            if (!s_Shaders.TryGetValue(name, out shader))
            {
                shader = new Shader();
                shader.name = name;
                s_Shaders[name] = shader;
            }
            return shader;
        }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, object> m_Properties = new Dictionary<string, object>();

        public Shader shader;
        public int renderQueue = -1;

        // A material saved in a prefab is read without a shader.
        private Material() : this((Shader)null)
        {
        }

        public Material(Shader shader)
        {
            this.shader = shader;
            name = shader != null ? shader.name : string.Empty;
        }

        public Material(Material source)
        {
            shader = source.shader;
            renderQueue = source.renderQueue;
            name = source.name;
            foreach (KeyValuePair<string, object> pair in source.m_Properties)
            {
                m_Properties[pair.Key] = pair.Value;
            }
        }

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        public bool HasProperty(string propertyName)
        {
            // Only properties set on this material count here, whereas Unity also answers true for
            // properties that the material's shader declares.
            return m_Properties.ContainsKey(propertyName);
        }

        public void SetColor(string propertyName, Color value) { m_Properties[propertyName] = value; }
        public void SetFloat(string propertyName, float value) { m_Properties[propertyName] = value; }
        public void SetVector(string propertyName, Vector4 value) { m_Properties[propertyName] = value; }
        public void SetTexture(string propertyName, Texture value) { m_Properties[propertyName] = value; }

        public Color GetColor(string propertyName)
        {
            object value;
            return m_Properties.TryGetValue(propertyName, out value) && value is Color ? (Color)value : Color.white;
        }

        public Texture GetTexture(string propertyName)
        {
            object value;
            return m_Properties.TryGetValue(propertyName, out value) ? value as Texture : null;
        }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        private Color[] m_Pixels;

        /// <summary>
        /// The mipmap argument is ignored and only one level of pixels is kept, while Unity would
        /// allocate a mip chain when it is true.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            base.width = width;
            base.height = height;
            this.format = format;
            m_Pixels = new Color[width * height];
        }

        public TextureFormat format { get; private set; }

        public Color GetPixel(int x, int y)
        {
            return m_Pixels[Clamp(y, height) * width + Clamp(x, width)];
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x >= 0 && x < width && y >= 0 && y < height)
            {
                m_Pixels[y * width + x] = color;
            }
        }

        public Color[] GetPixels()
        {
            return (Color[])m_Pixels.Clone();
        }

        public void SetPixels(Color[] colors)
        {
            System.Array.Copy(colors, m_Pixels, System.Math.Min(colors.Length, m_Pixels.Length));
        }

        /// <summary>
        /// Empty in this stub: Unity uploads the pixel changes to the GPU here, but these pixels
        /// are already in the array that GetPixel reads.
        /// </summary>
        public void Apply()
        {
        }

        private static int Clamp(int v, int size)
        {
            return v < 0 ? 0 : v >= size ? size - 1 : v;
        }
    }

    public class RenderTexture : Texture
    {
    }

    public class Mesh : Object
    {
        /// <summary>
        /// These are plain fields, unlike Unity's properties, which copy the arrays on get and set;
        /// here the caller's array is stored and handed back as it is.
        /// </summary>
        public Vector3[] vertices = new Vector3[0];
        public Vector2[] uv = new Vector2[0];
        public Vector2[] uv2 = new Vector2[0];
        public int[] triangles = new int[0];
        public Vector3[] normals = new Vector3[0];
        public Bounds bounds;

        public void Clear()
        {
            vertices = new Vector3[0];
            uv = new Vector2[0];
            uv2 = new Vector2[0];
            triangles = new int[0];
            normals = new Vector3[0];
            bounds = new Bounds();
        }

        public void RecalculateBounds()
        {
            if (vertices.Length == 0)
            {
                bounds = new Bounds();
                return;
            }
            Vector3 lo = vertices[0];
            Vector3 hi = vertices[0];
            foreach (Vector3 v in vertices)
            {
                lo = new Vector3(Mathf.Min(lo.x, v.x), Mathf.Min(lo.y, v.y), Mathf.Min(lo.z, v.z));
                hi = new Vector3(Mathf.Max(hi.x, v.x), Mathf.Max(hi.y, v.y), Mathf.Max(hi.z, v.z));
            }
            bounds = new Bounds((lo + hi) * 0.5f, hi - lo);
        }

        public void RecalculateNormals()
        {
            Vector3[] result = new Vector3[vertices.Length];
            for (int i = 0; i + 2 < triangles.Length; i += 3)
            {
                Vector3 a = vertices[triangles[i]];
                Vector3 n = Vector3.Cross(vertices[triangles[i + 1]] - a, vertices[triangles[i + 2]] - a);
                result[triangles[i]] += n;
                result[triangles[i + 1]] += n;
                result[triangles[i + 2]] += n;
            }
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = result[i].normalized;
            }
            normals = result;
        }

        /// <summary>
        /// Empty in this stub, while Unity reorders the mesh data for rendering speed.
        /// </summary>
        public void Optimize()
        {
        }
    }

    public class MeshFilter : Component
    {
        private Mesh m_Mesh;

        // As in Unity, reading mesh gives this filter a mesh of its own.
        public Mesh mesh
        {
            get
            {
                if (m_Mesh == null)
                {
                    m_Mesh = new Mesh();
                }
                return m_Mesh;
            }
            set { m_Mesh = value; }
        }
    }

    public class Renderer : Component
    {
        private Material[] m_Materials = new Material[0];
        private bool m_Instanced;

        public bool enabled = true;
        public int lightmapIndex = -1;
        public Vector4 lightmapTilingOffset;

        public Material[] sharedMaterials
        {
            get { return (Material[])m_Materials.Clone(); }
            set { m_Materials = value != null ? (Material[])value.Clone() : new Material[0]; }
        }

        public Material sharedMaterial
        {
            get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
            set
            {
                Material[] materials = m_Materials.Length == 0 ? new Material[1] : (Material[])m_Materials.Clone();
                materials[0] = value;
                m_Materials = materials;
            }
        }

        // As in Unity, reading material(s) gives this renderer copies of its own.
        public Material[] materials
        {
            get
            {
                Instance();
                return (Material[])m_Materials.Clone();
            }
            set
            {
                sharedMaterials = value;
                m_Instanced = true;
            }
        }

        public Material material
        {
            get
            {
                Instance();
                return sharedMaterial;
            }
            set
            {
                sharedMaterial = value;
                m_Instanced = true;
            }
        }

        private void Instance()
        {
            if (m_Instanced)
            {
                return;
            }
            Material[] copies = new Material[m_Materials.Length];
            for (int i = 0; i < copies.Length; i++)
            {
                copies[i] = m_Materials[i] != null ? new Material(m_Materials[i]) : null;
            }
            m_Materials = copies;
            m_Instanced = true;
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class TrailRenderer : Renderer
    {
    }

    public class Font : Object
    {
    }

    public class TextMesh : Component
    {
        public string text;
        public Color color = Color.white;
    }

    public class LightmapData
    {
        public Texture2D lightmapFar;
    }

    public static class LightmapSettings
    {
        public static LightmapData[] lightmaps = new LightmapData[0];
    }

    public static class StaticBatchingUtility
    {
        /// <summary>
        /// Empty in this stub; Unity combines the static meshes under the root into batches.
        /// </summary>
        public static void Combine(GameObject staticBatchRoot)
        {
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public bool orthographic;
        public float fieldOfView = 60f;
        public Rect rect = new Rect(0f, 0f, 1f, 1f);
        public RenderTexture targetTexture;

        // The enabled camera tagged MainCamera (the host tags it); else the first enabled camera.
        public static Camera main
        {
            get
            {
                // The fallback to the first enabled camera is this stub's own, since Unity gives
                // null when no enabled camera is tagged MainCamera.
                Camera first = null;
                foreach (GameObject go in GameObject.AllSceneObjects())
                {
                    Camera camera = go.GetComponent<Camera>();
                    if (camera == null || !camera.enabled || !go.activeInHierarchy)
                    {
                        continue;
                    }
                    if (go.tag == "MainCamera")
                    {
                        return camera;
                    }
                    if (first == null)
                    {
                        first = camera;
                    }
                }
                return first;
            }
        }

        private float aspect
        {
            get
            {
                float h = PixelHeight;
                return h > 0f ? PixelWidth / h : 1f;
            }
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = transform.InverseTransformPoint(position);
            float halfHeight = orthographic ? orthographicSize : local.z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            if (halfHeight == 0f)
            {
                return new Vector3(0.5f, 0.5f, local.z);
            }
            return new Vector3(local.x / (halfHeight * aspect) * 0.5f + 0.5f, local.y / halfHeight * 0.5f + 0.5f, local.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float halfHeight = orthographic ? orthographicSize : position.z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            Vector3 local = new Vector3((position.x - 0.5f) * 2f * halfHeight * aspect, (position.y - 0.5f) * 2f * halfHeight, position.z);
            return transform.TransformPoint(local);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            return new Vector3(PixelX + v.x * PixelWidth, PixelY + v.y * PixelHeight, v.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            float w = PixelWidth;
            float h = PixelHeight;
            return new Vector3(w > 0f ? (position.x - PixelX) / w : 0.5f, h > 0f ? (position.y - PixelY) / h : 0.5f, position.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float w = PixelWidth;
            float h = PixelHeight;
            Vector3 v = new Vector3(w > 0f ? (position.x - PixelX) / w : 0.5f, h > 0f ? (position.y - PixelY) / h : 0.5f, position.z);
            return ViewportToWorldPoint(v);
        }

        private float PixelX { get { return rect.x * TargetWidth; } }
        private float PixelY { get { return rect.y * TargetHeight; } }
        private float PixelWidth { get { return rect.width * TargetWidth; } }
        private float PixelHeight { get { return rect.height * TargetHeight; } }
        private float TargetWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
        private float TargetHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }
    }
}
