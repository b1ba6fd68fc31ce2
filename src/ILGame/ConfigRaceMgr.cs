/*
 * Loads the race table from a length-prefixed binary file into a dictionary keyed by id. It then
 * derives two lists from that table: races with bookshow set to 1, and races with RankShow set to
 * 1, with the ranking list put in hot-first order. load must run before getVO, getRaceName or
 * either list getter. Until then the dictionary is null and both lists are empty.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
	public class ConfigRaceMgr : HotSingleton<ConfigRaceMgr> 
	{
		private Dictionary<int,ConfigRaceVO> dic = null;

		//列表数据
		private List<ConfigRaceVO> listConfigRaceVo = new List<ConfigRaceVO>();
		private List<ConfigRaceVO> rankingListConfigRaceVo = new List<ConfigRaceVO>();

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
			Dictionary<int,ConfigRaceVO> temp_dic = new Dictionary<int,ConfigRaceVO>();

			// The file holds an Int32 row count, then for each row an Int32 byte length followed
			// by that many bytes. Each row is parsed by its own reader, so a row that reads fewer
			// bytes than its length cannot shift the next one.
			using (BinaryReader buffer = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigRace.bin", true))))
			{
				int count = buffer.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					int length = buffer.ReadInt32();
					using (BinaryReader reader = new BinaryReader(new MemoryStream(buffer.ReadBytes(length))))
					{	
						ConfigRaceVO vo = new ConfigRaceVO();
						vo.readFromBytes(reader);
						vo.parse();
						temp_dic.Add(vo.id,vo);
					}
				}
			}	
			
			// The new table replaces the old one only after every row has parsed. A repeated id
			// makes Add throw, and the previous table stays in place.
			dic = temp_dic;
			analyse();
		}
		
		public ConfigRaceVO getVO(int key)
		{
			if (dic.ContainsKey(key))
				return dic[key];
			return null;
		}

		void analyse()
        {
            setListConfigRaceVo();
        }





        public void complete()
		{

		}

		/// <summary> 设置数据 </summary>
		void setListConfigRaceVo()
		{
			listConfigRaceVo.Clear();
			rankingListConfigRaceVo.Clear();
			foreach (var item in dic)
			{
				if (item.Value.bookshow == 1) listConfigRaceVo.Add(item.Value);
				if (item.Value.RankShow == 1) rankingListConfigRaceVo.Add(item.Value);
			}

			// Rows with hotType 1 come first and ties fall back to ascending id. For example,
			// (hotType 0, id 2) and (hotType 1, id 5) sort as 5 then 2, while hotType 0 against
			// hotType 2 compares by id alone.
			rankingListConfigRaceVo.Sort((a, b) => {
				if (a.hotType != b.hotType)
				{
					if (a.hotType == 1) return -1;
					if (b.hotType == 1) return 1;
				}
				return a.id - b.id;
			});
		}

		/// <summary> 获取数据 </summary>
		public List<ConfigRaceVO> getListConfigRaceVo() { return listConfigRaceVo; }
		public List<ConfigRaceVO> getRankingListConfigRaceVo() { return rankingListConfigRaceVo; }

		public string getRaceName(int id)
		{
			if (!dic.ContainsKey(id)) return "";
			// An unknown id gives an empty string; a known id passes the row's name field through
			// FormatStringByLangID.
			return FGUIUtils.FormatStringByLangID(dic[id].name);
		}
    }
}
