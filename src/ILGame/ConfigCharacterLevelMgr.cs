/*
 * Loads character level records from a binary config, keyed by id, then groups them by pet quality
 * so a record can be found by quality and level. load fills dic and then calls analyse, which
 * rebuilds dicLevel. getVOByLevel reads only dicLevel, so it returns null for every query until
 * load has run.
 */
using System.Collections.Generic;
using BrinoVex;
using System.IO;

namespace ILGame
{
	public class ConfigCharacterLevelMgr : HotSingleton<ConfigCharacterLevelMgr>
	{
		private Dictionary<int, ConfigCharacterLevelVO> dic;
		/// <summary>
		/// Maps each pet quality to all records of that quality, in the order the dictionary
		/// enumerates them.
		/// </summary>
		private Dictionary<int, List<ConfigCharacterLevelVO>> dicLevel = new Dictionary<int, List<ConfigCharacterLevelVO>>();
		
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
			Dictionary<int, ConfigCharacterLevelVO> tmpDictionary = new Dictionary<int, ConfigCharacterLevelVO>();
			
			using (BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigCharacterLevel.bin", true))))
			{
				int dicLength = br.ReadInt32();
				for (int i = 0; i < dicLength; i++)
				{
					int objLength = br.ReadInt32();
					using (BinaryReader br2 = new BinaryReader(new MemoryStream(br.ReadBytes(objLength))))
					{
						ConfigCharacterLevelVO vo = new ConfigCharacterLevelVO();
						vo.readFromBytes(br2);
						vo.parse();
						tmpDictionary.Add(vo.id, vo);
					}
				}
			}
			
			dic = tmpDictionary;
			analyse();
		}
		
		public ConfigCharacterLevelVO getVO(int key)
		{
			if (dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}
		
		public ConfigCharacterLevelVO getVOByLevel(int petQuality, int level)
		{
			if (dicLevel.ContainsKey(petQuality))
			{
				// This is a linear scan, so if two records share a quality and level, the first
				// one met in the list wins.
				for(int i=0;i<dicLevel[petQuality].Count;i++)
				{
					ConfigCharacterLevelVO vo = dicLevel[petQuality][i];
					if(vo.level==level)
					{
						return vo;
					}
				}
			}
			return null;
		}
		
		private void analyse()
		{
			// Clearing first means a second load does not append duplicates to the old lists.
			dicLevel.Clear();
			foreach(KeyValuePair<int, ConfigCharacterLevelVO> data in dic)
			{
				ConfigCharacterLevelVO tempData = data.Value;
				if(!dicLevel.ContainsKey(tempData.petQuality))
				{
					dicLevel.Add(tempData.petQuality, new List<ConfigCharacterLevelVO>());
				}
				dicLevel[tempData.petQuality].Add(tempData);
			}
		}
		
		public void complete()
		{
		}
	}
}
