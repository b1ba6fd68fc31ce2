/*
 * Loads chief word records from a binary config into a dictionary keyed by id, giving lookup by
 * key and access to the whole table. Each record is stored as a length prefix followed by its
 * bytes, and those bytes are read into their own stream so each record's parser sees only its own
 * data.
 */
using System.Collections.Generic;
using BrinoVex;
using System.IO;

namespace ILGame
{
	public class ConfigChiefWordMgr : HotSingleton<ConfigChiefWordMgr>
	{
		private Dictionary<int, ConfigChiefWordVO> dic;
		
		public override void Destroy()
		{
			if (dic!=null){
				dic.Clear();
			}
		}
		
		protected override void Init()
		{
		}
		
		public void load()
		{
			Dictionary<int, ConfigChiefWordVO> tmpDictionary = new Dictionary<int, ConfigChiefWordVO>();
			
			using (BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigChiefWord.bin", true))))
			{
				int dicLength = br.ReadInt32();
				for (int i = 0; i < dicLength; i++)
				{
					int objLength = br.ReadInt32();
					using (BinaryReader br2 = new BinaryReader(new MemoryStream(br.ReadBytes(objLength))))
					{
						ConfigChiefWordVO vo = new ConfigChiefWordVO();
						vo.readFromBytes(br2);
						vo.parse();
						tmpDictionary.Add(vo.id, vo);
					}
				}
			}
			
			dic = tmpDictionary;
			analyse();
		}
		
		public ConfigChiefWordVO getVO(int key)
		{
			if (dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}
		
		private void analyse()
		{
		}
		
		public void complete()
		{
		}

		/// <summary>
		/// Returns the live dictionary, not a copy. It is null before load, and Destroy empties
		/// this same object.
		/// </summary>
		public Dictionary<int, ConfigChiefWordVO> GetAllTab()
		{
			return dic;
		}
	}
}
