/*
 * Loads the language text table and returns each entry in the language that MultilingualMgr
 * selects. getLanguageTextByType passes a record's Chinese and zh_tw strings through
 * ConfigColorMgr.StrFilter once per key, then picks one of them. formatLanguageText builds on that
 * result.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
public class ConfigLanguageMgr : HotSingleton<ConfigLanguageMgr>
{
	Dictionary<int, ConfigLanguageVO> dic;
	private readonly HashSet<int> _processedLanguageKeys = new HashSet<int>();
	
	public override void Destroy()
	{
		if (dic != null)
			dic.Clear();
	}
	
	protected override void Init()
	{
	}

	public void load()
	{
		Dictionary<int, ConfigLanguageVO> temp = new Dictionary<int, ConfigLanguageVO>();
		using (BinaryReader br = new BinaryReader (new MemoryStream (HotSingleton<ConfigMgr>.Ins.LoadBytesConfig ("data/ConfigLanguage.bin", true))))
		{
			int size = br.ReadInt32 ();
			for (int i = 0; i < size; i++)
			{
				int bodyLength = br.ReadInt32 ();
				using (BinaryReader br0 = new BinaryReader (new MemoryStream(br.ReadBytes(bodyLength))))
				{
					ConfigLanguageVO vo = new ConfigLanguageVO ();
					vo.readFromBytes (br0);
					vo.parse ();
					temp.Add (vo.id, vo);
				}
			}
		}
		dic = temp;
		analyse ();
	}
	
	public ConfigLanguageVO getVO(int key)
	{
		if (dic.ContainsKey (key))	
			return dic[key];
		return null;		
	}	

	/// <summary>
	/// A reload creates new, unfiltered records, so the set of already-filtered keys must be
	/// emptied too.
	/// </summary>
	private void analyse()
	{
		_processedLanguageKeys.Clear();
	}

	public void complete()
	{
	}

	/// <summary>
	/// The filter writes its result back into the record, so the set stops a key's strings from
	/// being filtered a second time. getVO alone may return a record before this filtering has
	/// happened.
	/// </summary>
	private void ensureLanguageProcessed(int key, ConfigLanguageVO vo)
	{
		if (vo == null)
		{
			return;
		}

		if (_processedLanguageKeys.Contains(key))
		{
			return;
		}

		vo.Chinese = getColorDefString (vo.Chinese);
		vo.zh_tw = getColorDefString (vo.zh_tw);
		_processedLanguageKeys.Add(key);
	}

	private string getLanguageContentByType(ConfigLanguageVO vo)
	{
		// Only Traditional selects zh_tw; None, Korean and any other type fall back to Chinese.
		switch (HotSingleton<MultilingualMgr>.Ins.multilingualType)
		{
			case MultilingualType.Traditional:
				return vo.zh_tw;
			case MultilingualType.None:
			case MultilingualType.Korean:
			default:
				return vo.Chinese;
		}
	}

	/**按语言设置,取对应的配置值*/
	public string getLanguageTextByType(int key)
	{
		ConfigLanguageVO cfg = getVO(key);
		if (cfg == null)
		{
			return null;
		}

		ensureLanguageProcessed(key, cfg);
		return getLanguageContentByType(cfg);
	}

	public string formatLanguageText(int key, params object[] values)
	{
		string text = getLanguageTextByType(key);
		if (text == null)
		{
			return null;
		}

		// Without arguments the text comes back untouched, so braces in it are not read as
		// placeholders. With arguments, string.Format throws if the text names more placeholders
		// than were given.
		if (values == null || values.Length == 0)
		{
			return text;
		}

		return string.Format(text, values);
	}

	public string getColorDefString(string chinese)
	{
		string str = chinese;
		str = HotSingleton<ConfigColorMgr>.Ins.StrFilter(str);
		return str;
	}

}
}
