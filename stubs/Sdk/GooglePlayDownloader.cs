// Stand-in for the Google Play OBB downloader plugin: not Android, so no expansion files to fetch.
public class GooglePlayDownloader
{
    public static bool RunningOnAndroid()
    {
        return false;
    }

    public static string GetExpansionFilePath()
    {
        return null;
    }

    public static string GetMainOBBPath(string expansionFilePath)
    {
        return null;
    }

    public static void DownloadOBB()
    {
        UnityEngine.Debug.Log("GooglePlayDownloader.DownloadOBB: not on Android");
    }
}
