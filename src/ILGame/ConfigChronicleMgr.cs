/*
 * Loads chronicle records keyed by ID and indexes them by the first two numbers in each record's
 * treeIndex: the first picks a group and the second a slot within it. analyse rebuilds that index
 * after every load. GetConfigChronicleDic exposes the index directly, and GetConfigChronicleByDic
 * returns the first entry of a group.
 */
using System.Collections.Generic;
using BrinoVex;
using System.IO;

namespace ILGame
{
	public class ConfigChronicleMgr : HotSingleton<ConfigChronicleMgr>
	{
		private Dictionary<int, ConfigChronicleVO> dic;
		
		/// <summary>
		/// Maps group to slot to record. After analyse, group 0 holds slot 0 mapped to null ahead
		/// of any records.
		/// </summary>
		private Dictionary<int, Dictionary<int, ConfigChronicleVO>> configChronicleDic = new Dictionary<int, Dictionary<int, ConfigChronicleVO>>();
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
			Dictionary<int, ConfigChronicleVO> tmpDictionary = new Dictionary<int, ConfigChronicleVO>();
			
			using (BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigChronicle.bin", true))))
			{
				int dicLength = br.ReadInt32();
				for (int i = 0; i < dicLength; i++)
				{
					int objLength = br.ReadInt32();
					using (BinaryReader br2 = new BinaryReader(new MemoryStream(br.ReadBytes(objLength))))
					{
						ConfigChronicleVO vo = new ConfigChronicleVO();
						vo.readFromBytes(br2);
						vo.parse();
						tmpDictionary.Add(vo.ID, vo);
					}
				}
			}
			
			dic = tmpDictionary;
			analyse();
		}
		
		public ConfigChronicleVO getVO(int key)
		{
			if (dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}
		
		private void analyse()
		{
			configChronicleDic.Clear();
			Dictionary<int, ConfigChronicleVO> dic_ = new Dictionary<int, ConfigChronicleVO>();
			// Because group 0 is seeded with a null at slot 0, a record whose treeIndex starts 0,
			// 0 is never stored.
			dic_.Add(0, null);
			configChronicleDic.Add(0, dic_);
			foreach(var item in dic)
			{
				// Reads treeIndex[0] and treeIndex[1], so every record needs at least two entries.
				if (!configChronicleDic.ContainsKey(item.Value.treeIndex[0]))
				{
					configChronicleDic.Add(item.Value.treeIndex[0], new Dictionary<int, ConfigChronicleVO>());
				}
				// Only the first record for a given group and slot is kept; later ones with the
				// same pair are skipped rather than thrown on.
				if (!configChronicleDic[item.Value.treeIndex[0]].ContainsKey(item.Value.treeIndex[1]))
				{
					configChronicleDic[item.Value.treeIndex[0]].Add(item.Value.treeIndex[1], item.Value);
				}
			}
		}
		
		public void complete()
		{
		}

		public Dictionary<int, Dictionary<int, ConfigChronicleVO>> GetConfigChronicleDic()
		{
			return configChronicleDic;
		}

		public ConfigChronicleVO GetConfigChronicleByDic(int key)
		{
			// Returns the value of the first entry the enumeration yields, or null for an empty
			// group. An unknown key makes the indexer throw.
			foreach (var item in configChronicleDic[key])
			{
				return item.Value;
			}
			return null;
		}
	}
}
