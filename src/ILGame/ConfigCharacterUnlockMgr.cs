/*
 * Loads character unlock records from a binary config, keyed by id, and builds a second index from
 * pet quality to record so callers can look one up by quality. load must run before getVO.
 * GetByQuality returns null for every quality until load has called analyse.
 */
using System.Collections.Generic;
using BrinoVex;
using System.IO;

namespace ILGame
{
	public class ConfigCharacterUnlockMgr : HotSingleton<ConfigCharacterUnlockMgr>
	{
		private Dictionary<int, ConfigCharacterUnlockVO> dic;
		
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
			Dictionary<int, ConfigCharacterUnlockVO> tmpDictionary = new Dictionary<int, ConfigCharacterUnlockVO>();
			
			using (BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigCharacterUnlock.bin", true))))
			{
				int dicLength = br.ReadInt32();
				for (int i = 0; i < dicLength; i++)
				{
					int objLength = br.ReadInt32();
					using (BinaryReader br2 = new BinaryReader(new MemoryStream(br.ReadBytes(objLength))))
					{
						ConfigCharacterUnlockVO vo = new ConfigCharacterUnlockVO();
						vo.readFromBytes(br2);
						vo.parse();
						tmpDictionary.Add(vo.id, vo);
					}
				}
			}
			
			dic = tmpDictionary;
			analyse();
		}
		
		public ConfigCharacterUnlockVO getVO(int key)
		{
			if (dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}
		
		/// <summary>
		/// Maps pet quality to one unlock record; only analyse fills it.
		/// </summary>
		Dictionary<int, ConfigCharacterUnlockVO> unlockDic = new Dictionary<int, ConfigCharacterUnlockVO>();
		
		public ConfigCharacterUnlockVO GetByQuality(int quality)
		{
			if (unlockDic.ContainsKey(quality))
			{
				return unlockDic[quality];
			}
			return null;
		}
		
		private void analyse()
		{
			unlockDic.Clear();
			foreach(KeyValuePair<int, ConfigCharacterUnlockVO> data in dic)
			{
				ConfigCharacterUnlockVO vo = data.Value;
				// This uses indexer assignment, so when several records share a quality, the last
				// one enumerated replaces the earlier ones instead of throwing.
				unlockDic[vo.petQuality] = vo;
			}
		}
		
		public void complete()
		{
		}
	}
}
