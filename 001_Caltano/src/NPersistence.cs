/*
 * Wraps PlayerPrefs: the server host-and-port string is read once when the class is first used and
 * written back on every set, Version passes NGameConfig's value through, and GuideData reads and
 * writes keyed strings.
 */
using UnityEngine;

public class NPersistence
{
    static string _hostandprot = PlayerPrefs.GetString("HostAndPort","192.168.90.14:10000");
    public static string HostAndPort
    {
        get
        {
            return _hostandprot;
        }
        set
        {
            _hostandprot = value;
            PlayerPrefs.SetString("HostAndPort",_hostandprot);
        }
    }

	public static string Version
    {
        get
        {
            return NGameConfig.Version;
        }
    }

    public static string GuideData(string key)
    {
        return PlayerPrefs.GetString(key, string.Empty);
    }

    public static void GuideData(string key, string data)
    {
        // Save flushes to storage at once rather than waiting for the app to quit.
        PlayerPrefs.SetString(key, data);
        PlayerPrefs.Save();
    }
};
