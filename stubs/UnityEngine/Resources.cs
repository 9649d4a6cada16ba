// Stand-in for Unity's Resources, TextAsset and ResourceRequest: assets read from the data folder's Resources dir.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        private readonly byte[] m_bytes;

        internal TextAsset(string name, byte[] bytes)
        {
            this.name = name;
            m_bytes = bytes;
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(m_bytes); }
        }

        public byte[] bytes
        {
            get { return m_bytes; }
        }

        public override string ToString()
        {
            return text;
        }
    }

    public sealed class ResourceRequest : AsyncOperation
    {
        internal Object m_asset;

        public Object asset
        {
            get { return m_asset; }
        }
    }

    public static class Resources
    {
        // Extensions a TextAsset may have in the Resources dir, tried in this order.
        private static readonly string[] s_textExtensions = { ".txt", ".bytes", ".json", ".xml", ".csv", ".html", ".htm", ".yaml", ".fnt" };
        private const string PrefabExtension = ".prefab.txt";

        private static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();

        private static string Root
        {
            get { return Path.Combine(PlayerLoop.EnsureDataFolder(), "Resources"); }
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = systemTypeInstance.FullName + ":" + path;
            Object cached;
            if (s_cache.TryGetValue(key, out cached) && cached != null)
            {
                return cached;
            }
            Object asset = LoadUncached(path, systemTypeInstance);
            if (asset != null)
            {
                s_cache[key] = asset;
            }
            return asset;
        }

        private static Object LoadUncached(string path, Type type)
        {
            string basePath = Path.Combine(Root, path.Replace('\\', '/'));
            string assetName = Path.GetFileName(path);
            if (type.IsAssignableFrom(typeof(GameObject)) && File.Exists(basePath + PrefabExtension))
            {
                return PrefabText.Parse(File.ReadAllText(basePath + PrefabExtension), assetName);
            }
            if (type.IsAssignableFrom(typeof(TextAsset)))
            {
                foreach (string ext in s_textExtensions)
                {
                    if (File.Exists(basePath + ext))
                    {
                        return new TextAsset(assetName, File.ReadAllBytes(basePath + ext));
                    }
                }
            }
            if (type == typeof(Object) || type == typeof(GameObject) || type == typeof(TextAsset) || !typeof(Object).IsAssignableFrom(type) || type.IsAbstract)
            {
                return null;
            }
            // Other assets (textures, clips, materials ...) are not shipped: a blank object of the asked type.
            Object placeholder;
            try
            {
                placeholder = (Object)Activator.CreateInstance(type, true);
            }
            catch (MissingMethodException)
            {
                placeholder = (Object)RuntimeHelpers.GetUninitializedObject(type);
            }
            placeholder.name = assetName;
            return placeholder;
        }

        public static ResourceRequest LoadAsync(string path)
        {
            ResourceRequest request = new ResourceRequest();
            request.m_asset = Load(path);
            request.m_progress = 1f;
            request.m_isDone = true;
            return request;
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            s_cache.Clear();
            AsyncOperation op = new AsyncOperation();
            op.m_progress = 1f;
            op.m_isDone = true;
            return op;
        }
    }
}
