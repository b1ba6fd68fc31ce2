/*
 * Loads multi-day reward records keyed by day number and keeps an unsorted list of all of them,
 * refreshed on each load. getDayAwardList filters that list to the rewards whose day is at or
 * below a given day and sorts them by ascending day. Both lists are fields reused across calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BrinoVex;
using FairyGUI;

namespace ILGame
{
	public class ConfigMoreDayRewardsMgr : HotSingleton<ConfigMoreDayRewardsMgr>
    {
		private Dictionary<int, ConfigMoreDayRewardsVO> dic;
		
        public override void Destroy()
        {
			if(dic != null)		dic.Clear();
		}
		
        protected override void Init()
        {
		}

        public void load()
        {
            Dictionary<int, ConfigMoreDayRewardsVO> tem_dic = new Dictionary<int, ConfigMoreDayRewardsVO>();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigMoreDayRewards.bin", true))))
            {
            	int length = reader.ReadInt32();
            	ConfigMoreDayRewardsVO vo;
            	int bufferLength;
            	for (int i = 0; i < length; ++ i)
            	{
            		bufferLength = reader.ReadInt32();
					using (BinaryReader tem_reader = new BinaryReader(new MemoryStream(reader.ReadBytes(bufferLength) )))
					{
						vo = new ConfigMoreDayRewardsVO();
						vo.readFromBytes(tem_reader);
						vo.parse();
						// Keyed by day rather than an id, so two records for the same day make Add
						// throw and stop the load.
						tem_dic.Add(vo.day, vo);
					}
            	}
            }
			dic = tem_dic;
			analyse();
        }

        public ConfigMoreDayRewardsVO getVO(int key)
        {
        	if(dic.ContainsKey(key))
            	return dic[key];
            return null;
        }
        

        private void analyse()
        {
        	setRewardsVoList();
        }

		public void complete()
		{
		}
		
		private List<ConfigMoreDayRewardsVO> rewardsVoList = new List<ConfigMoreDayRewardsVO>();

		private void setRewardsVoList()
		{
			rewardsVoList.Clear();
			// Order follows dictionary enumeration, which the dictionary does not guarantee;
			// callers who need order use getDayAwardList.
			foreach(KeyValuePair<int, ConfigMoreDayRewardsVO> kvp in dic){
				rewardsVoList.Add(kvp.Value);
			}
		}
		public List<ConfigMoreDayRewardsVO> getRewardsVoList()
		{
			return rewardsVoList;
		}

		private List<ConfigMoreDayRewardsVO> DayAwardList = new List<ConfigMoreDayRewardsVO>();

		public List<ConfigMoreDayRewardsVO> getDayAwardList(int day)
		{
			// The same list instance is cleared and returned on each call, so a result held from
			// an earlier call changes on the next one. For day 3 with rewards for days 1, 2 and 5,
			// the result is days 1 and 2.
			DayAwardList.Clear();
			for (int i = 0; i < rewardsVoList.Count; i++)
			{
                if(day>=rewardsVoList[i].day)
                    DayAwardList.Add(rewardsVoList[i]);
			}
			DayAwardList.Sort(delegate(ConfigMoreDayRewardsVO a, ConfigMoreDayRewardsVO b){
				return a.day - b.day;
			});
			return DayAwardList;
		}
	}

}
