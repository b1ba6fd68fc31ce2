/*
 * Loads clan activity records from a binary config keyed by id. After each load it builds a list
 * of the records whose isUse is 1, sorted by order_n. getConfigClanActivitiesVOList hands out that
 * list, which is empty until load runs and is rebuilt in place on each load.
 */
using System;
using System.Collections.Generic;
using BrinoVex;
using System.IO;

namespace ILGame
{
	public class ConfigClanActivitiesMgr : HotSingleton<ConfigClanActivitiesMgr>
	{
		private Dictionary<int, ConfigClanActivitiesVO> dic;
		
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
			Dictionary<int, ConfigClanActivitiesVO> tmpDictionary = new Dictionary<int, ConfigClanActivitiesVO>();
			
			using (BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigClanActivities.bin", true))))
			{
				int dicLength = br.ReadInt32();
				for (int i = 0; i < dicLength; i++)
				{
					int objLength = br.ReadInt32();
					using (BinaryReader br2 = new BinaryReader(new MemoryStream(br.ReadBytes(objLength))))
					{
						ConfigClanActivitiesVO vo = new ConfigClanActivitiesVO();
						vo.readFromBytes(br2);
						vo.parse();
						tmpDictionary.Add(vo.id, vo);
					}
				}
			}
			
			dic = tmpDictionary;
			analyse();
		}
		
		public ConfigClanActivitiesVO getVO(int key)
		{
			if (dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}

		/// <summary>
		/// The same list instance lasts for the object's life, so callers holding it see it cleared
		/// and refilled by a later load.
		/// </summary>
		private List<ConfigClanActivitiesVO> configClanActivitiesVOList = new List<ConfigClanActivitiesVO>();

		private void analyse()
		{
			setConfigClanActivitiesVOList();
		}

		public void complete()
		{
		}

		private void setConfigClanActivitiesVOList()
		{
			configClanActivitiesVOList.Clear();
			foreach (var tempData in dic)
			{
				if (tempData.Value.isUse == 1)
				{
					configClanActivitiesVOList.Add(tempData.Value);
				}
			}

			// Sorts ascending by order_n: values 3, 1, 2 come out as 1, 2, 3. List.Sort is not
			// stable, so records with equal order_n may come out in any order.
			configClanActivitiesVOList.Sort(delegate (ConfigClanActivitiesVO a, ConfigClanActivitiesVO b)
			{
				return a.order_n - b.order_n;
			});
		}

		public List<ConfigClanActivitiesVO> getConfigClanActivitiesVOList()
		{
			// Returns the cached list itself, not a copy.
			return configClanActivitiesVOList;
		}
	}
}
