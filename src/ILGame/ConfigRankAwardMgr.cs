/*
 * Loads rank-award rows keyed by ID and answers lookups either by ID or by a cross-realm value
 * paired with an award type. GetRewards filters a cached list of all rows and returns the matches
 * in ascending ID order.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
	public class ConfigRankAwardMgr : HotSingleton<ConfigRankAwardMgr> 
	{
		private Dictionary<int,ConfigRankAwardVO> dic = null;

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
			Dictionary<int,ConfigRankAwardVO> temp_dic = new Dictionary<int,ConfigRankAwardVO>();

			using (BinaryReader buffer = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigRankAward.bin", true))))
			{
				int count = buffer.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					int length = buffer.ReadInt32();
					using (BinaryReader reader = new BinaryReader(new MemoryStream(buffer.ReadBytes(length))))
					{	
						ConfigRankAwardVO vo = new ConfigRankAwardVO();
						vo.readFromBytes(reader);
						vo.parse();
						// Rows are keyed by the upper-case ID field. A repeated ID makes Add throw
						// before dic is replaced.
						temp_dic.Add(vo.ID,vo);
					}
				}
			}	
			
			dic = temp_dic;
			analyse();
		}
		
		public ConfigRankAwardVO getVO(int key)
		{
			if (dic.ContainsKey(key))
				return dic[key];
			return null;
		}

		/// <summary>
		/// Snapshot of dic.Values, taken on the first GetRewards call and kept for later calls.
		/// </summary>
		List<ConfigRankAwardVO> temps;

		public List<ConfigRankAwardVO> GetRewards(int cross, int rewardType)
		{
			if (temps == null)
				temps = new List<ConfigRankAwardVO>(dic.Values);
			// FindAll builds a new list, so the sort below leaves the cached order untouched. When
			// no row matches both values, the result is an empty list.
			List<ConfigRankAwardVO> result = temps.FindAll((a) => { return a.CrossRealm == cross && a.AwardType == rewardType; });
			result.Sort((a, b) => { return a.ID.CompareTo(b.ID); });
			return result;
		}

		void analyse()
		{

		}
		
		public void complete()
		{

		}
	}
}
