/*
 * Loads clan welfare records from a binary config keyed by id. After each load it collects those
 * with isUse equal to 1 into a list sorted by order_n, which getClanWelfareList returns. The list
 * is one instance cleared and refilled on every load, so callers that kept it see the new
 * contents.
 */
using System;
using System.Collections.Generic;
using BrinoVex;
using System.IO;

namespace ILGame
{
	public class ConfigClanWelfareMgr : HotSingleton<ConfigClanWelfareMgr>
	{
		private Dictionary<int, ConfigClanWelfareVO> dic;
		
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
			Dictionary<int, ConfigClanWelfareVO> tmpDictionary = new Dictionary<int, ConfigClanWelfareVO>();
			
			using (BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigClanWelfare.bin", true))))
			{
				int dicLength = br.ReadInt32();
				for (int i = 0; i < dicLength; i++)
				{
					int objLength = br.ReadInt32();
					using (BinaryReader br2 = new BinaryReader(new MemoryStream(br.ReadBytes(objLength))))
					{
						ConfigClanWelfareVO vo = new ConfigClanWelfareVO();
						vo.readFromBytes(br2);
						vo.parse();
						tmpDictionary.Add(vo.id, vo);
					}
				}
			}
			
			dic = tmpDictionary;
			analyse();
		}
		
		public ConfigClanWelfareVO getVO(int key)
		{
			if (dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}

		private List<ConfigClanWelfareVO> clanWelfareList = new List<ConfigClanWelfareVO>();

		private void analyse()
		{
			setClanWelfareList();
		}

		public void complete()
		{
		}

		private void setClanWelfareList()
		{
			clanWelfareList.Clear();
			foreach(var tempData in dic)
			{
				// Any isUse other than 1 leaves the record out of the list, though getVO still
				// returns it.
				if(tempData.Value.isUse == 1)
				{
					clanWelfareList.Add(tempData.Value);
				}
			}

			// Sorts ascending by order_n, so 20, 5, 10 becomes 5, 10, 20; records with equal
			// values have no guaranteed order.
			clanWelfareList.Sort(delegate (ConfigClanWelfareVO a, ConfigClanWelfareVO b)
			{
				return a.order_n - b.order_n;
			});
		}

		public List<ConfigClanWelfareVO> getClanWelfareList()
		{
			return clanWelfareList;
		}
	}
}
