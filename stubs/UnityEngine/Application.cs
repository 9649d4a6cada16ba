// Stand-in for Unity's Application: scene loading through the host's scene table, data paths, language.
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public enum SystemLanguage
    {
        Afrikaans = 0,
        Arabic = 1,
        Basque = 2,
        Belarusian = 3,
        Bulgarian = 4,
        Catalan = 5,
        Chinese = 6,
        Czech = 7,
        Danish = 8,
        Dutch = 9,
        English = 10,
        Estonian = 11,
        Faroese = 12,
        Finnish = 13,
        French = 14,
        German = 15,
        Greek = 16,
        Hebrew = 17,
        Hungarian = 18,
        Icelandic = 19,
        Indonesian = 20,
        Italian = 21,
        Japanese = 22,
        Korean = 23,
        Latvian = 24,
        Lithuanian = 25,
        Norwegian = 26,
        Polish = 27,
        Portuguese = 28,
        Romanian = 29,
        Russian = 30,
        SerboCroatian = 31,
        Slovak = 32,
        Slovenian = 33,
        Spanish = 34,
        Swedish = 35,
        Thai = 36,
        Turkish = 37,
        Ukrainian = 38,
        Vietnamese = 39,
        Unknown = 40,
    }

    public enum DeviceType
    {
        Unknown = 0,
        Handheld = 1,
        Console = 2,
        Desktop = 3,
    }

    public static class Application
    {
        internal static string s_loadedLevelName = "";

        public static int targetFrameRate = -1;

        // The host may set the language the player reports; otherwise it follows the process culture.
        public static SystemLanguage? LanguageOverride;

        public static bool isPlaying
        {
            // Fixed at true here, whereas Unity reports false in the editor while it is not in
            // play mode.
            get { return true; }
        }

        public static string dataPath
        {
            get { return PlayerLoop.EnsureDataFolder(); }
        }

        public static string persistentDataPath
        {
            get { return Path.Combine(PlayerLoop.EnsureDataFolder(), "persistent"); }
        }

        public static string loadedLevelName
        {
            get { return s_loadedLevelName; }
        }

        public static SystemLanguage systemLanguage
        {
            get
            {
                if (LanguageOverride.HasValue)
                {
                    return LanguageOverride.Value;
                }
                // Only these fourteen two-letter codes map to a language, so any other culture,
                // such as Dutch or Polish, gives Unknown here, whereas Unity reports the system
                // language for every value the enum defines.
                switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
                {
                    case "zh": return SystemLanguage.Chinese;
                    case "en": return SystemLanguage.English;
                    case "de": return SystemLanguage.German;
                    case "es": return SystemLanguage.Spanish;
                    case "fr": return SystemLanguage.French;
                    case "it": return SystemLanguage.Italian;
                    case "pt": return SystemLanguage.Portuguese;
                    case "ru": return SystemLanguage.Russian;
                    case "tr": return SystemLanguage.Turkish;
                    case "ja": return SystemLanguage.Japanese;
                    case "th": return SystemLanguage.Thai;
                    case "id": return SystemLanguage.Indonesian;
                    case "ko": return SystemLanguage.Korean;
                    case "vi": return SystemLanguage.Vietnamese;
                    default: return SystemLanguage.Unknown;
                }
            }
        }

        public static void LoadLevel(string name)
        {
            if (!PlayerLoop.HasScene(name))
            {
                Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            PlayerLoop.RequestLoad(name, null);
        }

        public static void LoadLevel(int index)
        {
            string name = PlayerLoop.SceneName(index);
            if (name == null)
            {
                Debug.LogError("Level '' (" + index + ") couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            PlayerLoop.RequestLoad(name, null);
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            if (!PlayerLoop.HasScene(name))
            {
                Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
                return null;
            }
            AsyncOperation op = new AsyncOperation();
            PlayerLoop.RequestLoad(name, op);
            return op;
        }

        public static AsyncOperation LoadLevelAsync(int index)
        {
            string name = PlayerLoop.SceneName(index);
            if (name == null)
            {
                Debug.LogError("Level '' (" + index + ") couldn't be loaded because it has not been added to the build settings.");
                return null;
            }
            return LoadLevelAsync(name);
        }

        public static void OpenURL(string url)
        {
            // Only logs the address, whereas Unity hands the URL to the system's default handler,
            // such as a browser.
            Debug.Log("Application.OpenURL: " + url);
        }
    }
}
