// Stand-in for the Google Play expansion-file (OBB) downloader plugin: this is not Android, so there is no
// expansion storage and nothing to download.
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
