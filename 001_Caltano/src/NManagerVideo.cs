/*
 * Context-menu tools that read Resources/video.bytes from the project and post it to a local PHP
 * endpoint under a fixed file name, and that fetch a file from a local URL and log its bytes
 * decoded as UTF-8. Both network steps run as coroutines over WWW and log either the error or the
 * response text.
 */
using System.Collections;
using System.IO;
using System.Text;
using UnityEngine;

public sealed class NManagerVideo : MonoBehaviour
{
	private string m_sUrlPHP = "http://localhost/Save7z.php";

	[ContextMenu("CompressAndUpload")]
	public void CompressAndUpload()
	{
		string text = Application.dataPath + "/Resources/video.bytes";
		byte[] pData = null;
		FileStream fileStream = new FileStream(text, FileMode.Open);
		BinaryReader binaryReader = new BinaryReader(fileStream);
		// The whole file is held in memory, and the int cast limits the read to files whose length
		// fits in an int.
		pData = binaryReader.ReadBytes((int)fileStream.Length);
		binaryReader.Close();
		fileStream.Close();
		// The upload runs as a coroutine, so this method returns before the request completes.
		base.StartCoroutine(this.Upload("a.7z", pData));
	}

	[ContextMenu("DecompressAndDownload")]
	public void DecompressAndDownload()
	{
		string sUrl = "http://localhost/Upload/a.7z";
		base.StartCoroutine(this.Download(sUrl, new Callback<byte[]>(delegate(byte[] pData)
		{
			byte[] bytes = pData;
			string @string = Encoding.UTF8.GetString(bytes);
			NDebug.Log(@string);
		})));
	}

	private IEnumerator Upload(string sFileName, byte[] pData)
	{
		WWWForm pForm = new WWWForm();
		pForm.AddField("fileName", sFileName);
		pForm.AddField("video", Encoding.UTF8.GetString(pData));
		pForm.AddBinaryData("video", pData);
		WWW pWWW = new WWW(this.m_sUrlPHP, pForm);
		yield return pWWW;
		if (pWWW.error != null)
		{
			NDebug.LogError(pWWW.error);
		}
		else
		{
			if (pWWW.text != null)
			{
				NDebug.Log("Finished Uploading : {0}", new object[]
				{
					pWWW.text
				});
			}
		}
		yield break;
	}

	private IEnumerator Download(string sUrl, Callback<byte[]> pCallback)
	{
		WWW pWWW = new WWW(sUrl);
		yield return pWWW;
		// The callback runs before the error check, so it receives the bytes even when the request
		// failed.
		pCallback(pWWW.bytes);
		if (pWWW.error != null)
		{
			NDebug.LogError(pWWW.error);
		}
		else
		{
			if (pWWW.text != null)
			{
				NDebug.Log("Finished Uploading : {0}", new object[]
				{
					pWWW.text
				});
			}
		}
		yield break;
	}
}
