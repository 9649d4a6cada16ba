// Stand-in for Unity's WWW, WWWForm and AssetBundle: real HTTP through HttpClient and file:// reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> m_fields = new List<KeyValuePair<string, string>>();
        internal readonly List<KeyValuePair<string, byte[]>> m_binary = new List<KeyValuePair<string, byte[]>>();

        public void AddField(string fieldName, string value)
        {
            m_fields.Add(new KeyValuePair<string, string>(fieldName, value));
        }

        public void AddBinaryData(string fieldName, byte[] contents)
        {
            m_binary.Add(new KeyValuePair<string, byte[]>(fieldName, contents));
        }

        internal HttpContent ToContent()
        {
            if (m_binary.Count == 0)
            {
                return new FormUrlEncodedContent(m_fields);
            }
            MultipartFormDataContent content = new MultipartFormDataContent();
            foreach (KeyValuePair<string, string> f in m_fields)
            {
                content.Add(new StringContent(f.Value, Encoding.UTF8), f.Key);
            }
            foreach (KeyValuePair<string, byte[]> b in m_binary)
            {
                content.Add(new ByteArrayContent(b.Value), b.Key, b.Key + ".dat");
            }
            return content;
        }
    }

    public sealed class WWW : IDisposable
    {
        private static readonly HttpClient s_client = new HttpClient();

        private readonly Task<byte[]> m_task;
        private AssetBundle m_assetBundle;

        public WWW(string url) : this(url, (WWWForm)null)
        {
        }

        public WWW(string url, WWWForm form)
        {
            m_task = Fetch(url, form);
        }

        private static Task<byte[]> Fetch(string url, WWWForm form)
        {
            if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                string path = Uri.UnescapeDataString(url.Substring("file://".Length));
                return Task.Run(() => File.ReadAllBytes(path));
            }
            return Task.Run(async () =>
            {
                using (HttpResponseMessage response = form == null ? await s_client.GetAsync(url) : await s_client.PostAsync(url, form.ToContent()))
                {
                    byte[] body = await response.Content.ReadAsByteArrayAsync();
                    if (!response.IsSuccessStatusCode)
                    {
                        throw new HttpRequestException((int)response.StatusCode + " " + response.ReasonPhrase);
                    }
                    return body;
                }
            });
        }

        public bool isDone
        {
            get { return m_task.IsCompleted; }
        }

        public string error
        {
            get
            {
                if (!m_task.IsCompleted || !m_task.IsFaulted)
                {
                    return null;
                }
                Exception e = m_task.Exception.GetBaseException();
                return e.Message;
            }
        }

        public byte[] bytes
        {
            get { return m_task.IsCompleted && !m_task.IsFaulted ? m_task.Result : new byte[0]; }
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(bytes); }
        }

        public AssetBundle assetBundle
        {
            get
            {
                if (m_assetBundle == null && isDone && error == null)
                {
                    m_assetBundle = AssetBundle.CreateFromMemoryImmediate(bytes);
                }
                return m_assetBundle;
            }
        }

        public void Dispose()
        {
        }
    }

    // An asset bundle holds one main asset: a prefab when the bytes are in the text prefab form, else a TextAsset.
    public sealed class AssetBundle : Object
    {
        private Object m_mainAsset;

        public static AssetBundle CreateFromMemoryImmediate(byte[] binary)
        {
            if (binary == null)
            {
                return null;
            }
            AssetBundle bundle = new AssetBundle();
            string text = Encoding.UTF8.GetString(binary);
            if (PrefabText.IsPrefabText(text))
            {
                bundle.m_mainAsset = PrefabText.Parse(text, null);
            }
            else
            {
                bundle.m_mainAsset = new TextAsset("", binary);
            }
            return bundle;
        }

        public Object mainAsset
        {
            get { return m_mainAsset; }
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects && m_mainAsset != null)
            {
                PlayerLoop.DestroyNow(m_mainAsset);
            }
            m_mainAsset = null;
            m_destroyed = true;
        }
    }
}
