/*
 * An editor context-menu action that copies the inspector values into the game configuration.
 * Version and Language are set directly on NGameConfig; the server address, zone id, device type
 * and channel id are written into non-public fields by reflection.
 */
using UnityEngine;

public class NModClient : MonoBehaviour 
{
	public int ServerId = 0;
	public string ChannelId = "500034";
	public string ServerUrl = "http://serverlist.example:9000/";
	public string Version = "1.1.20";
	public ESystemLanguage Language = ESystemLanguage.Chinese;
	public com.norbelio.common.proto.client.EDeviceType DeviceType = com.norbelio.common.proto.client.EDeviceType.iOS;
	
	[ContextMenu("Change")]
	void Change()
	{
		NGameConfig.Version = Version;

		// For static fields SetValue ignores the instance argument, so the new objects passed here
		// only satisfy the call. The channel id is an instance field, so it applies only when
		// NManagerPlatform.PlatformImpl is an NEditorPlatform.
		var finfo = typeof(NGameConfig).GetField("m_serverIpConfig", System.Reflection.BindingFlags.Static 
		                        | System.Reflection.BindingFlags.NonPublic);
		finfo.SetValue(new NGameConfig(),ServerUrl);
		
		var cfinfo = typeof(NEditorPlatform).GetField("m_channelId",System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
		cfinfo.SetValue(NManagerPlatform.PlatformImpl,ChannelId);
		
		finfo = typeof(NDataGamePackage).GetField("m_zoneId", System.Reflection.BindingFlags.Static 
		                        | System.Reflection.BindingFlags.NonPublic);
		finfo.SetValue(new NDataGamePackage(),ServerId);

		NGameConfig.Language = Language;

		var dinfo = typeof(NManagerGame).GetField("m_deviceType",System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
		dinfo.SetValue(new NManagerGame(),DeviceType);

	}
}
