/*
 * Checks on Android whether the main expansion file is present, and starts its download when it is
 * missing.
 */
using UnityEngine;

public class DownloadObb
{
    public DownloadObb()
    {
    }

    public static bool CheckDownload()
    {
        if (GooglePlayDownloader.RunningOnAndroid())
        {			
			string expPath = GooglePlayDownloader.GetExpansionFilePath();
			if (expPath != null)
			{
				string mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
                // A null main path means the file is absent; returning true tells the caller that
                // a download began.
                if (mainPath == null)
                {                    
                     GooglePlayDownloader.DownloadOBB();
                     return true;
                }                                
            }			
        }

		return false;
    }
}
