using LuaInterface;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.norbelio.common.proto.client;

public partial class NManagerGameWrap
{
	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int ResetLastAddId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		LevelType arg0 = (LevelType)LuaScriptMgr.GetNumber(L, 2);
		obj.ResetLastAddId(arg0);
		return 0;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int ReplaceLevelData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		LevelType arg0 = (LevelType)LuaScriptMgr.GetNumber(L, 2);
		LevelData arg1 = (LevelData)LuaScriptMgr.GetNetObject(L, 3, typeof(LevelData));
		obj.ReplaceLevelData(arg0, arg1);
		return 0;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int InitDataPackage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		obj.InitDataPackage();
		return 0;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int ParsePlayerTeam(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		List<int> o = obj.ParsePlayerTeam(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int GetPlayerTeamCards(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		PlayerTeamIndex arg0 = (PlayerTeamIndex)LuaScriptMgr.GetNumber(L, 2);
		ArrayList o = obj.GetPlayerTeamCards(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int SetPlayerTeamStance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		PlayerTeamIndex arg0 = (PlayerTeamIndex)LuaScriptMgr.GetNumber(L, 2);
		ArrayList arg1 = (ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(ArrayList));
		obj.SetPlayerTeamStance(arg0, arg1);
		return 0;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int GetPlayerTeamStance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		PlayerTeamIndex arg0 = (PlayerTeamIndex)LuaScriptMgr.GetNumber(L, 2);
		ArrayList o = obj.GetPlayerTeamStance(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int GetPlayerTeam(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		PlayerTeamIndex arg0 = (PlayerTeamIndex)LuaScriptMgr.GetNumber(L, 2);
		PlayerTeamResponse o = obj.GetPlayerTeam(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int SetPlayerTeam(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 3)
		{
			NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
			PlayerTeamIndex arg0 = (PlayerTeamIndex)LuaScriptMgr.GetNumber(L, 2);
			PlayerTeamResponse arg1 = (PlayerTeamResponse)LuaScriptMgr.GetNetObject(L, 3, typeof(PlayerTeamResponse));
			obj.SetPlayerTeam(arg0, arg1);
			return 0;
		}
		else if (count == 5)
		{
			NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
			PlayerTeamIndex arg0 = (PlayerTeamIndex)LuaScriptMgr.GetNumber(L, 2);
			string arg1 = LuaScriptMgr.GetLuaString(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			string arg3 = LuaScriptMgr.GetLuaString(L, 5);
			obj.SetPlayerTeam(arg0, arg1, arg2, arg3);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: NManagerGame.SetPlayerTeam");
		return 0;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int ChangePlayerTeam(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		bool o = obj.ChangePlayerTeam(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int LoadTextureRootDirPic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Texture o = NManagerGame.LoadTextureRootDirPic(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int LoadTextureFormatDirPic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		Texture o = NManagerGame.LoadTextureFormatDirPic(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int LoadChapterBg(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Callback<Texture> arg1 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg1 = (Callback<Texture>)LuaScriptMgr.GetNetObject(L, 2, typeof(Callback<Texture>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg1 = (param0) => {
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		NManagerGame.LoadChapterBg(arg0, arg1);
		return 0;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int LoadLevelIcon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Texture o = NManagerGame.LoadLevelIcon(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int LoadHeroIcon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Texture o = NManagerGame.LoadHeroIcon(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int LoadBecomeHeroIcon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Texture o = NManagerGame.LoadBecomeHeroIcon(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int GetModelName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		CommonAwardType arg0 = (CommonAwardType)LuaScriptMgr.GetNumber(L, 2);
		string o = obj.GetModelName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int GetCurrencyName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		CommonAwardType arg0 = (CommonAwardType)LuaScriptMgr.GetNumber(L, 2);
		string o = obj.GetCurrencyName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int LoadCurrencyIcon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CommonAwardType arg0 = (CommonAwardType)LuaScriptMgr.GetNumber(L, 1);
		Texture o = NManagerGame.LoadCurrencyIcon(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int LoadStuffIcon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Texture o = NManagerGame.LoadStuffIcon(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int LoadTalentIcon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Texture o = NManagerGame.LoadTalentIcon(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int LoadJungjing(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Texture o = NManagerGame.LoadJungjing(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int StuffIconResource(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string o = NManagerGame.StuffIconResource(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int TalentIconResource(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string o = NManagerGame.TalentIconResource(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int LoadStuffIconAsync(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Callback<Texture> arg1 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg1 = (Callback<Texture>)LuaScriptMgr.GetNetObject(L, 2, typeof(Callback<Texture>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg1 = (param0) => {
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		bool o = NManagerGame.LoadStuffIconAsync(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int LoadSkillIcon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Texture o = NManagerGame.LoadSkillIcon(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int GetStoneByActorID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetStoneByActorID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int GetUniversalStoneCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int o = obj.GetUniversalStoneCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int GetChapterName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		string o = NManagerGame.GetChapterName(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int GetKeyByChapter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetKeyByChapter(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int GetQuiltyStrByQuality(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string o = obj.GetQuiltyStrByQuality(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int GetLevelTitle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string o = obj.GetLevelTitle(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int QualityByInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		ECardQuality o = NManagerGame.QualityByInt(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int QualityNameByInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string o = NManagerGame.QualityNameByInt(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int QualityLastId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int o = NManagerGame.QualityLastId(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int LittleQualityNameByInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string o = NManagerGame.LittleQualityNameByInt(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int LittleQualityFragmentNameByInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string o = NManagerGame.LittleQualityFragmentNameByInt(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int QualityColor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string o = NManagerGame.QualityColor(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int QualityValue(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int o = NManagerGame.QualityValue(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int QualityColorEx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		Color o = NManagerGame.QualityColorEx(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int QualityNameText(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		string o = NManagerGame.QualityNameText(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int QualityDescribe(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			string o = NManagerGame.QualityDescribe(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			string o = NManagerGame.QualityDescribe(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: NManagerGame.QualityDescribe");
		return 0;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int QualityDescribeWithColor(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			string o = NManagerGame.QualityDescribeWithColor(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			string o = NManagerGame.QualityDescribeWithColor(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: NManagerGame.QualityDescribeWithColor");
		return 0;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int GetMonsterName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string o = NManagerGame.GetMonsterName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int GetPlayerActorName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string o = NManagerGame.GetPlayerActorName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int GetActorMoveType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string o = NManagerGame.GetActorMoveType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int StarUpStone(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int o = NManagerGame.StarUpStone(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int StarUpGold(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int o = NManagerGame.StarUpGold(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int StarByHero(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int o = NManagerGame.StarByHero(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int SysPurchaseCost(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int o = obj.SysPurchaseCost(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int SetAwardIcon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		CommonAwardType arg0 = (CommonAwardType)LuaScriptMgr.GetNumber(L, 2);
		string o = obj.SetAwardIcon(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int SetBigRmbIcon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string o = obj.SetBigRmbIcon(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int GetYearMonthDayStr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string o = obj.GetYearMonthDayStr(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int GetMonthDayHoursStr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		string o = obj.GetMonthDayHoursStr(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int GetCompetitionedTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string o = obj.GetCompetitionedTime(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	#if (UNITY_WINRT && !UNITY_EDITOR) || UNITY_IPHONE || UNITY_ANDROID
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	#endif
	static int IsShopOpen(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerGame obj = (NManagerGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerGame");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsShopOpen(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
