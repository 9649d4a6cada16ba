/*
 * Provides a server picker and login screen. Start restores host, port and name from PlayerPrefs,
 * reads a server list from Config/EditorLoginConfig.txt next to the data folder into a popup, and
 * selects the entry matching the stored "ip:port". Picking an entry fills the ip, port and zone
 * inputs. Enter validates the zone id, saves all fields, stores the combined address, initialises
 * the lobby network and logs in. A resource check then opens a download view, shows a dialog that
 * reopens this scene, or finishes login.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

public class NUIIpHost : MonoBehaviour
{
	/// <summary>
	/// This is the placeholder popup item for no server chosen, and OnSelectPopupListChanged
	/// ignores it.
	/// </summary>
	const string	tips	=	"点击选择服务器";
	
	public UIInput ipInput;
	public UIInput portInput;
	public UIInput nameInput;
	public UIInput zoneIdInput;
	
	public UIPopupList	popList;
	
	List<ServerInfo>	serverList;

	#region Functions
	private string GetHost()
	{
		return PlayerPrefs.GetString("_Host", "192.168.80.84");
	}
	
	private void SetHost()
	{
		string host = this.ipInput.value;
		PlayerPrefs.SetString("_Host", host);
	}
	
	private string GetPort()
	{
		return PlayerPrefs.GetString("_Port", "10000");
	}
	
	private void SetPort()
	{
		string port = this.portInput.value;
		PlayerPrefs.SetString("_Port", port);
	}
	
	private string GetName()
	{
		return PlayerPrefs.GetString("_Name", string.Empty);
	}
	
	private void SetName()
	{
		string name = this.nameInput.value;
		PlayerPrefs.SetString("_Name", name);
	}

	private string GetZoneId()
	{
		return PlayerPrefs.GetString("_ZoneId", "1000");
	}

	private void SetZoneId()
	{
		string zoneId = this.zoneIdInput.value;
		PlayerPrefs.SetString("_ZoneId", zoneId);
	}
	
	class ServerInfo
	{
		public string Name{get;set;}
		public string Ip{get;set;}
		public string Port{get;set;}
		public string ZoneId{get;set;}
		
		public string GetAddress()
		{
			return string.Format("{0}:{1}", Ip, Port);
		}
		
		public bool IsSameAddress(string ipAndPort)
		{
			// ipAndPort must contain a colon; without one, address[1] is out of range.
			string[]	address = ipAndPort.Split(new char[]{':'});
			return (address[0] == Ip && address[1] == Port);
		}
	}

	#endregion
	
	#region Life cycle.
	void Start()
	{
		this.ipInput.value = GetHost();
		this.portInput.value = GetPort();
		this.nameInput.value = GetName();
		InitServerConfig();
		UpdateUI();
	}
	#endregion
	
	#region Inner Consts
	private void InitServerConfig()
	{
		serverList = new List<ServerInfo>();
		popList.items.Clear();
		popList.items.Add(tips);
		
		string line = null;
		try{
			FileStream fs = new FileStream(Application.dataPath + "/../Config/EditorLoginConfig.txt", FileMode.Open);
			StreamReader sr = new StreamReader(fs, Encoding.UTF8);
			
			List<string>	nameTemp	= new List<string>();
			
			while((line = sr.ReadLine()) != null)
			{
				// Each line is name@ip@port@zoneId. A line with fewer than four parts throws,
				// which ends the read in the catch below; servers already added are kept.
				string[] config = line.Split(new char[]{'@'});
				
				ServerInfo info = new ServerInfo();
				info.Name 	= config[0];
				info.Ip 	= config[1];
				info.Port 	= config[2];
				info.ZoneId = config[3];
				
				// 名称不能相同
				if(nameTemp.Contains(config[0]))
				{
					// Names must be unique because selection looks servers up by name, so later
					// duplicates are logged and skipped.
					NDebug.LogError("EditorLoginConfig forbid to have same server name: {0}", config[0]);
					continue;
				}
				serverList.Add(info);
				nameTemp.Add(config[0]);
				popList.items.Add(info.Name);
			}
			
			sr.Close();
			fs.Close();
		} catch {
			// serverList was created before the try, so a missing or bad file leaves it empty but
			// still usable by UpdateUI.
			NDebug.LogError("EditorLoginConfig is error");
		}
	}
	
	private void UpdateUI()
	{
		var ipAndPort	= NPersistence.HostAndPort;
		string name = null;
		ServerInfo	info = null;
		// The first server whose ip and port match the stored address is shown. With no match, the
		// placeholder shows and the inputs take the stored address split on ':'.
		for(int i=0; i<serverList.Count; ++i)
		{
			ServerInfo l 	= serverList[i];
			if(l.IsSameAddress(ipAndPort))
			{
				name 	= l.Name;
				info	= l;
				break;
			}
		}

		if(name != null)
		{
			popList.value = name;
			ipInput.value = info.Ip;
			portInput.value = info.Port;
		}
		else
		{
			popList.value = tips;
			string[] addr = ipAndPort.Split(new char[]{':'});
			this.ipInput.value = addr[0];
			this.portInput.value = addr[1];
		}
		
		UILabel label = popList.GetComponentInChildren<UILabel>();
		label.text = popList.value;
	}
	#endregion
	
	#region Inner Interface
	
	public void Enter()
	{
		// An invalid zone id stops Enter before anything is saved or sent.
		if(!ChangeZoneId())
		{
			return;
		}
		this.SetName();
		this.SetHost();
		this.SetPort();
		this.SetZoneId();
		
		// Stored as "ip:port", the form IsSameAddress and UpdateUI split, and set where the network
		// reads it (NManagerNet.InitNetLobby).
		NGameConfig.HostAndPort = NPersistence.HostAndPort = ipInput.value + ":" + portInput.value;
		
		// Init the net.
		NManagerNet.Instance.InitNetLobby();
		this.NetUserLogin();
	}
	
	public void Faq()
	{
	 	NManagerHelpshift.Instance.ShowFAQs();
	}
	
	public void Conversation()
	{
	 	NManagerHelpshift.Instance.ShowConversation();
	}
	
	public void OnSelectPopupListChanged()
	{
		if(popList.value != tips)
		{
			for(int i=0; i<serverList.Count; ++i)
			{
				ServerInfo info = serverList[i];
				if(info.Name == popList.value)
				{
					this.ipInput.value 		= info.Ip;
					this.portInput.value 	= info.Port;

					UILabel label = popList.GetComponentInChildren<UILabel>();
					label.text = popList.value;
					this.zoneIdInput.value = info.ZoneId;
					break;
				}
			}
		}
		
	}

	public void RandomName()
	{
		// This clears every PlayerPrefs key, including the saved host, port, name and zone id,
		// until Enter writes them again.
		PlayerPrefs.DeleteAll();
		string name = NGlobal.MLanguage.GetRandomName();
		this.nameInput.label.text = name;
	}
	#endregion

	#region Net Messages
	public bool ChangeZoneId()
	{
		string zoneId = zoneIdInput.value;
		int ret = 0;
		// TryParse rejects empty, non-numeric or out-of-range text such as "abc", and Enter then
		// returns.
		if(Int32.TryParse(zoneId, out ret))
		{
			NGlobal.MGame.GamePackage.ZoneID = Int32.Parse(zoneId);
		}
		else
		{
			NDebug.LogError("输入的ZoneID不是合法数字");
			return false;
		}
		return true;
	}

	public void NetUserLogin()
	{
		// The name comes from the input's label text, which RandomName writes directly.
		string userName = this.nameInput.label.text;
		NRequest.RequestUserLogin(userName, ()=>{
			NViewContainerBase.StartWait();
			NGlobal.MDownload2.CheckDown((int downCount, long length) => {
				NDebug.Log("downCount : {0}", downCount);
				NViewContainerBase.StopWait();
				// A positive count opens the download view with the total length. -1 shows message
				// 461, whose button reopens this scene. 0 or any other negative finishes login.
				if(downCount > 0)
				{
					NIntent intent = new NIntent();
					intent.Push("downloadLength", length);
					NViewContainerBase.Instance.RunView(
						EViewRunMode.EPRM_OverLayer, "UIDownload", intent);
				}
				else if(downCount == -1)
				{
					NViewContainerBase.Instance.CreateInfo(461, EMessageType.EMT_ONEBTN, ()=>{
						NGlobal.MScene.OpenScene(NAgreement.nSIpHost);
					}, null);
				}
				else
				{
					this.LoginOver();
				}
			}, NManagerDownload2.EDownloadType.CommonResource);
		});
	}
	
	private void LoginOver()
	{
		NGlobal.MScene.HandleLogin ();
	}
	#endregion
}
