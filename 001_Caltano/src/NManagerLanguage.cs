/*
 * Loads per-language text tables from "Text/<Language>.bytes" and "Text/<Language>_Activity.bytes"
 * into two dictionaries that map a key to a format string. Lookups fill those strings with
 * string.Format and return the key itself when the key is missing or the format fails. The static
 * helpers all route through the instance held by NGlobal.MLanguage. Random names are built from a
 * per-language title line and name line, loaded lazily and cleared by ReInit. A static trie,
 * filled by LoadFilterKey, lets the filter methods mask listed words in Chinese, traditional
 * Chinese and Vietnamese, and isLawfulNickName checks nickname characters against an allowed set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using UnityEngine;
using System.Security.Principal;
using NORBELIO;

public class NManagerLanguage
{
	#region 字段
	/// <summary>
	/// Main text table. Each load replaces the whole dictionary, so lookups always read the table
	/// for the language that was loaded last.
	/// </summary>
	private Dictionary<string,string> _textDictionary = new Dictionary<string, string> ();
    /// <summary>
    /// Activity text table, read only by ActivityText and filled from the "_Activity" file.
    /// </summary>
    private Dictionary<string, string> _textActivityDictionary = new Dictionary<string, string>();
	//随机名称数据
	private List<string> titles = new List<string>();
	/// <summary>
	/// The first line of the random-name file fills titles and the second fills names; both stay
	/// empty until GetRandomName first needs them.
	/// </summary>
	private List<string> names = new List<string>();
    #endregion

    #region 构造函数
    /// <summary>
    /// 默认构造函数。 
    /// </summary> 
    public NManagerLanguage ()
	{
	}
    #endregion
    #region 属性
    /// <summary>
    /// Shared by every instance and the static methods: LoadFilterKey fills it, and CheckFilterKey
    /// and GetStrReplacedFilterKey search it.
    /// </summary>
    private static NTrie trieLanguage = new NTrie ();
    /// <summary>
    /// Returns the object held in NGlobal.MLanguage rather than creating one, so it is null until
    /// that global is set.
    /// </summary>
    public static NManagerLanguage Instance {
		get{
			return NGlobal.MLanguage;
		}
	}
    #endregion

    #region 方法

    /// <summary>
    /// 初始化工作
    /// </summary>
    [NoToLua]
	public void Init ()
	{
		LoadTextResource ();
	}

    /// <summary>
    /// Call after NGameConfig.Language changes. It reloads both tables, then empties the name lists
    /// so the next GetRandomName reads the new language's file, then calls InitLanguageTTF.
    /// </summary>
    public void ReInit()
    {
        LoadTextResource();
        ClearNames();
		NGameConfig.InitLanguageTTF ();
    }

    public static string TextByKeyAndValue(string key, params object[] values)
    {
        return NGlobal.MLanguage.Text(key, values);
    }

    /// <summary>
    /// Int overloads turn the number into its decimal string, so index 101 looks up key "101".
    /// </summary>
    public static string TextByKeyAndValue(int index, params object[] values)
    {
        return NGlobal.MLanguage.Text(index.ToString(), values);
    }

    public static string TextByKeyAndIntValue(int index, int[] values)
    {
        return NGlobal.MLanguage.TextByInt(index.ToString(), values);
    }
    public static string TextByKeyAndIntValue(string index, int[] values)
    {
        return NGlobal.MLanguage.TextByInt(index, values);
    }

    public static string ActivityByKeyAndValue(string key, params object[] values)
    {
        return NGlobal.MLanguage.ActivityText(key, values);
    }

    public static string ActivityByKeyAndValue(int key, params object[] values)
    {
        return NGlobal.MLanguage.ActivityText(key.ToString(), values);
    }

    /// <summary>
    /// Boxes each int into an object array so the params overload can format it; for example [5,
    /// 12] becomes Text(key, 5, 12). An empty array calls Text(key) with no arguments. values must
    /// be non-null because its Length is read first.
    /// </summary>
    public string TextByInt(string key, int[] values)
    {
        if (values.Length == 0)
        {
            return Text(key);
        }

        object[] objArray = new object[values.Length];

        for (int i = 0; i < values.Length; i++)
        {
            objArray[i] = values[i];
        }
        return Text(key, objArray);
    }

    /// <summary>
    /// A missing key is logged and the key is returned. A format string that needs more arguments
    /// than given, such as "{2}" with two values, throws FormatException, which is logged and also
    /// returns the key. For example, "Level {0}" with 7 gives "Level 7".
    /// </summary>
    public string Text(string key, params object[] values)
    {

        string value = null;
        if (!_textDictionary.TryGetValue(key, out value))
        {
            NDebug.LogError("TextByKeyAndValue : {0} is not find!", key);
            return key;
        }
        try
        {
            return String.Format(value, values);
        }
        catch (FormatException)
        {
            NDebug.LogError("TextByKeyAndValue FormatException ... key : {0}, value : {1}", key, value);
            return key;
        }
    }

    /// <summary>
    /// Same lookup and fallbacks as Text, but against the activity table; the log messages still
    /// carry the TextByKeyAndValue label.
    /// </summary>
    public string ActivityText(string key, params object[] values)
    {
        string value = null;

        if (!_textActivityDictionary.TryGetValue(key, out value))
        {
            NDebug.LogError("TextByKeyAndValue : {0} is not find!", key);
            return key;
        }
        try
        {
            return string.Format(value, values);
        }
        catch (FormatException)
        {
            NDebug.LogError("TextByKeyAndValue FormatException ... key : {0}, value : {1}", key, value);
            return key;
        }
    }
    //加载配置的各国家语言内容 异步方式加载
    void LoadTextResourceAsync()
    {
		// Clearing happens at once, but each dictionary is replaced only when its callback runs.
		// Until then, lookups miss and return their keys.
		_textDictionary.Clear ();
        string file = string.Format("Text/{0}.bytes", NGameConfig.Language.ToString());
        NManagerResources2.LoadAsyncOne<TextAsset>(file, (TextAsset textObject) =>
        {
            _textDictionary = LoadTextResourceImpl(textObject, file);
        });

        _textActivityDictionary.Clear();
        file = string.Format(@"Text/{0}_Activity.bytes", NGameConfig.Language.ToString());
        NManagerResources2.LoadAsyncOne<TextAsset>(file, delegate(TextAsset textObject)
        {
            _textActivityDictionary = LoadTextResourceImpl(textObject, file);
        });
    }
    /// <summary>
    /// Synchronous load used by Init and ReInit, main table first and then the activity table. A
    /// missing asset leaves that table empty.
    /// </summary>
    void LoadTextResource()
    {
		_textDictionary.Clear ();
		string file = string.Format ("Text/{0}.bytes", NGameConfig.Language.ToString ());
		TextAsset textObject = NManagerResources2.LoadOne<TextAsset>(file);
		_textDictionary = LoadTextResourceImpl(textObject, file);

        //读取活动文本
        _textActivityDictionary.Clear();
        file = string.Format(@"Text/{0}_Activity.bytes", NGameConfig.Language.ToString());
        TextAsset textActObject = NManagerResources2.LoadOne<TextAsset>(file);
        _textActivityDictionary = LoadTextResourceImpl(textActObject, file);
	}

    /// <summary>
    /// Each line is "key,value" split at the first comma, so values may contain commas. Lines that
    /// are empty or start with "#" are skipped, and a line with no comma is logged and skipped. A
    /// literal backslash-n becomes a newline, and a duplicate key keeps the first value. For
    /// example, "greet,Hi, {0}\nBye" maps "greet" to "Hi, {0}" + newline + "Bye". A null asset
    /// gives an empty dictionary, and an exception mid-parse returns the entries read so far.
    /// </summary>
    Dictionary<string, string> LoadTextResourceImpl(TextAsset textObject, string fileName)
    {
		if (textObject) {
			Dictionary<string,string> textDictionary = new Dictionary<string, string>();
			try{

				StringReader stringReader = new StringReader(textObject.text);
				string line;
				int linenum = 1;
                while ((line = stringReader.ReadLine()) != null)
                {
					// The counter starts at 1 and is raised before use, so the first line of the
					// file is reported as 2.
					linenum++;
					if (line.StartsWith ("#") || string.IsNullOrEmpty(line)) {
						continue;
					}

					int index = line.IndexOf (",");
					if (index == -1) {
						NDebug.LogError("Read file \""+fileName+"\" error, index == -1   linenum = "+linenum);
						continue;
					}
					string key = line.Substring (0, index);
					string value = line.Substring (index + 1).Replace ("\\n", "\n");

					if(textDictionary.ContainsKey (key)){
						NDebug.LogError ("Not allowed same key({0}) in file({1})", key, fileName);
					}else{
						try{
							textDictionary.Add (key, value);
						}catch{
							NDebug.LogError ("LoadTextResource is error ! key = {0}, fileName = {1}", key, fileName);
						}
					}
				}
				return textDictionary;
			}catch(Exception e){
				NDebug.LogError("Parse TextResource error : {0}",e);
				return textDictionary;
			}

		} else {
            NDebug.LogError("ManagerLanager Read TextResource Failed!");
		}
		return new Dictionary<string, string> ();
	}

	/// <summary>
	/// Reads "Text/randomname_&lt;Language&gt;.bytes", splitting its first line into titles and its
	/// second into names at ';'. Empty pieces from doubled or trailing semicolons are dropped, and
	/// later lines are ignored. Entries are appended without clearing, so callers rely on
	/// ClearNames or the empty check in GetRandomName.
	/// </summary>
	void LoadRandomName()
	{
		TextAsset textObject = NManagerResources2.LoadOne<TextAsset>(string.Format("Text/randomname_{0}.bytes",NGameConfig.Language.ToString()));
		if (textObject) {
			try{
				
				StringReader stringReader = new StringReader(textObject.text);
				string line;

				line = stringReader.ReadLine();
				if(line!=null){
					string[] array1 = line.Split(';');
					for (int i = 0; i < array1.Length; i++) {
						if (array1[i] != string.Empty) {
							titles.Add(array1[i]);
						}
					}
				}
				
				line = stringReader.ReadLine();
				if(line!=null){
					string[] array2 = line.Split(';');
					for (int i = 0; i < array2.Length; i++) {
						if (array2[i] != string.Empty) {
							names.Add (array2[i]);
						}
					}
					
				}
			}catch(Exception e){
				NDebug.LogError("Parse RandomName error : {0}",e);
			}
			
		} else {
			NDebug.LogError("LanagerManager Read RandomName Failed!");
		}
	}


	public string GetRandomName(){
		// Reloads only when both lists are empty; if the file is missing the lists stay empty and
		// an empty list adds nothing to the name.
		if (names.Count == 0 && titles.Count == 0) {
			LoadRandomName ();
		}
		// Random.Range with ints excludes the upper bound, so the index runs from 0 to Count-1.
		// With Count 0 it yields 0, which the checks on the return line never use. If only one
		// list is empty, no reload happens and that part is just left out.
		int randomTitle = UnityEngine.Random.Range(0, titles.Count);

		int randomName = UnityEngine.Random.Range(0, names.Count);

		return (titles.Count > 0 ? titles[randomTitle] : string.Empty) + (names.Count > 0 ? names[randomName] : string.Empty);
	}

	/// <summary>
	/// Called from ReInit so names from the previous language are not mixed with the new ones.
	/// </summary>
	void ClearNames(){
		titles.Clear ();
		names.Clear ();
	}
	/// <summary>
	/// Reads "Text/filterkey.bytes", which is the same file for every language, and calls
	/// InitTrieNode before adding words. Every non-empty comma-separated piece on every line
	/// becomes a trie entry.
	/// </summary>
	[NoToLua]
    public static void LoadFilterKey()
    {
        TextAsset textObject = NManagerResources2.LoadOne<TextAsset>(string.Format("Text/filterkey.bytes"));

        if (textObject)
        {
            try
            {
                trieLanguage.InitTrieNode();

                StringReader stringReader = new StringReader(textObject.text);
                string line;

                line = stringReader.ReadLine();
                while (line != null)
                {
                    string[] array1 = line.Split(',');
                    for (int i = 0; i < array1.Length; i++)
                    {
                        if (!array1[i].Equals(string.Empty))
                        {
                            trieLanguage.AddTrieNode(array1[i]);
                        }
                    }
                    line = stringReader.ReadLine();
                }

            }
            catch (Exception e)
            {
                NDebug.LogError("Parse LoadFilterKey error : {0}", e);
            }

        }
        else
        {
            NDebug.LogError("LanagerManager Read LoadFilterKey Failed!");
        }
    }
	/// <summary>
	/// The replacement comes from the "chat_keyword_replace" config value and defaults to "***".
	/// Languages other than Chinese, Zh_hant and Vietnamese pass through unchanged. Otherwise each
	/// match returned by SearchAC is replaced throughout the string, in list order, so later words
	/// are searched in text already partly masked.
	/// </summary>
	[NoToLua]
    public static void CheckFilterKey(string str, out string outstr)
    {
        //替换为的字符
        string replace = (string)NGlobal.SysConfig.GetStringValue("chat_keyword_replace");

        if (replace == null)
        {
            replace = "***";
        }

        if (NGameConfig.Language != ESystemLanguage.Chinese
            && NGameConfig.Language != ESystemLanguage.Zh_hant
            && NGameConfig.Language != ESystemLanguage.Vietnamese)
        {
            outstr = str;
            return;
        }

        if (str.Equals(string.Empty))
        {

            outstr = string.Empty;
            return;
        }

        List<string> list = trieLanguage.SearchAC(str);
        for (int i = 0; i < list.Count; i++)
        {
            str = str.Replace(list[i], replace);
        }

        outstr = str;
    }

    /// <summary>
    /// Same filtering as CheckFilterKey, but it returns the result and turns a null input into an
    /// empty string.
    /// </summary>
    public static string GetStrReplacedFilterKey(string originalStr)
    {
        //替换为的字符
        string replace = (string)NGlobal.SysConfig.GetStringValue("chat_keyword_replace");

        if (replace == null)
        {
            replace = "***";
        }

        if (NGameConfig.Language != ESystemLanguage.Chinese 
            && NGameConfig.Language != ESystemLanguage.Zh_hant
            && NGameConfig.Language != ESystemLanguage.Vietnamese)
        {
            return originalStr;
        }

        if (string.IsNullOrEmpty(originalStr))
        {
            return string.Empty;
        }

        string outstr = originalStr;
        List<string> list = trieLanguage.SearchAC(outstr);
        for (int i = 0; i < list.Count; i++)
        {
            outstr = outstr.Replace(list[i], replace);
        }

        return outstr;
    }

    /// <summary>
    /// 角色名或队伍名。符合玩家要求才返回true
    /// </summary>
    /// <param name="nickName"></param>
    /// <returns></returns>
    public static bool isLawfulNickName(string nickName)
    {
        //是否合法
        List<char> characters = new List<char>();
        // Characters allowed besides CJK ideographs, digits and ASCII letters; a space is added
        // only when the language is neither Chinese nor Zh_hant.
        characters.Add('|');
        characters.Add('、');
        characters.Add('.');
        characters.Add('_');
        if (NGameConfig.Language != ESystemLanguage.Chinese && NGameConfig.Language != ESystemLanguage.Zh_hant)
        {
            characters.Add(' ');
        }

        char[] chars = nickName.ToCharArray();

        for (int i = 0; i < chars.Length; i++)
        {
            // Covers 0x4E00 through 0x9FBB of the CJK Unified Ideographs block. Any character
            // outside these ranges and the allowed list returns false, so "Ab_3" passes and "A-b"
            // fails. An empty name returns true because the loop never runs.
            if (chars[i] >= 0x4e00 && chars[i] <= 0x9FBB)
            {

            }
            else if (chars[i] >= '0' && chars[i] <= '9')
            {
            }
            else if (chars[i] >= 'A' && chars[i] <= 'Z')
            {
            }
            else if (chars[i] >= 'a' && chars[i] <= 'z')
            {
            }
            else if (!characters.Contains(chars[i]))
            {
                return false;
            }

        }
        return true;

    }
    #endregion
}
