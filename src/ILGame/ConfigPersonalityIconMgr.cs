/*
 * Loads the personality icon table keyed by id and splits the rows into two secondary maps based
 * on their types list. analyse runs at the end of load and rebuilds both maps.
 * getPersonalityIconVO and getAttrisIconVO look up those maps by types[1], while getVO looks up by
 * row id.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;
namespace ILGame
{
	public class ConfigPersonalityIconMgr : HotSingleton<ConfigPersonalityIconMgr>
	{
		private Dictionary<int, ConfigPersonalityIconVO> dic;
		/// <summary>
		/// Rows whose types[0] is 1, keyed by types[1].
		/// </summary>
		private Dictionary<int, ConfigPersonalityIconVO> _personalityIconVos;
		/// <summary>
		/// Rows whose types[0] is 2, keyed by types[1].
		/// </summary>
		private Dictionary<int, ConfigPersonalityIconVO> _attrisIconVos;
		public override void Destroy()
		{
			if (dic != null)
			{
				dic.Clear();
			}
		}
		protected override void Init()
		{
		}
		public void load()
		{
			Dictionary<int, ConfigPersonalityIconVO> dictionary = new Dictionary<int, ConfigPersonalityIconVO>();
			MemoryStream input = new MemoryStream(HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigPersonalityIcon.bin", true));
			using (BinaryReader binaryReader = new BinaryReader(input))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int count = binaryReader.ReadInt32();
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(count))))
					{
						ConfigPersonalityIconVO configPersonalityIconVO = new ConfigPersonalityIconVO();
						configPersonalityIconVO.readFromBytes(binaryReader2);
						configPersonalityIconVO.parse();
						dictionary.Add(configPersonalityIconVO.id, configPersonalityIconVO);
					}
				}
			}
			dic = dictionary;
			analyse();
		}
		public ConfigPersonalityIconVO getVO(int key)
		{
			if (dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}
		public ConfigPersonalityIconVO getPersonalityIconVO(int key)
		{
			if (_personalityIconVos.ContainsKey(key))
			{
				return _personalityIconVos[key];
			}
			return null;
		}
		public string getIcon(int key)
		{
			// The key must be in the personality map: a missing key yields null, and the .icon
			// access then throws NullReferenceException. The icon name is passed to
			// FGUIUtils.GetLoaderUrl together with "UI_Public".
			return FGUIUtils.GetLoaderUrl("UI_Public", getPersonalityIconVO(key).icon);
		}
		public ConfigPersonalityIconVO getAttrisIconVO(int key)
		{
			if (_attrisIconVos.ContainsKey(key))
			{
				return _attrisIconVos[key];
			}
			return null;
		}
		private void analyse()
		{
			if (_personalityIconVos == null)
			{
				_personalityIconVos = new Dictionary<int, ConfigPersonalityIconVO>();
			}
			if (_attrisIconVos == null)
			{
				_attrisIconVos = new Dictionary<int, ConfigPersonalityIconVO>();
			}
			// Both maps are cleared before refilling, so a reload keeps no rows from the earlier
			// table.
			_personalityIconVos.Clear();
			_attrisIconVos.Clear();
			foreach (KeyValuePair<int, ConfigPersonalityIconVO> item in dic)
			{
				// Every row needs at least one types entry, and rows of kind 1 or 2 need two. Rows
				// of other kinds go into neither map. Example: types [1, 7] lands in
				// _personalityIconVos[7], and [2, 7] lands in _attrisIconVos[7].
				if (item.Value.types[0] == 1)
				{
					// Add throws if two kind-1 rows share the same types[1], and the same holds
					// for kind-2 rows below.
					_personalityIconVos.Add(item.Value.types[1], item.Value);
				}
				else if (item.Value.types[0] == 2)
				{
					_attrisIconVos.Add(item.Value.types[1], item.Value);
				}
			}
		}
		public void complete()
		{
		}
	}
}
