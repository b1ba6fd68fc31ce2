/*
 * Reads id, pattern and type as Int32, then ranking as a counted Int32 list and reward as a table
 * of Int32 rows.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;


namespace ILGame
{
	public class ConfigBrawlPKRewardVO : ConfigVOBase{
		public int id;
		public int pattern;
		public int type;
		public List<int> ranking;
		public List<List<int>> reward;

		// Read config from binary file
		public void readFromBytes(System.IO.BinaryReader br)
		{
				id = br.ReadInt32();
				pattern = br.ReadInt32();
				type = br.ReadInt32();
				ranking = new List<int>();
				// The loop counts down from the Int16 count but appends in stream order, so a
				// count of 3 with 1, 10 and 20 gives ranking [1, 10, 20].
				for(int _ranking = br.ReadInt16();_ranking>0;_ranking--){
				int _rankingValue=br.ReadInt32();
				ranking.Add(_rankingValue);
			}
				reward = new List<List<int>>();
				// Each reward row is read with its own Int16 count, so rows may have different
				// lengths.
				for(int _reward = br.ReadInt16();_reward>0;_reward--){
				List<int> _rewardValue=new List<int>(); ;
				reward.Add(_rewardValue);
				for(int _reward2 = br.ReadInt16();_reward2>0;_reward2--){
				int _rewardValue2=br.ReadInt32();
				_rewardValue.Add(_rewardValue2);
			}
			}
		}

		// parse other fields
		public void parse(){
			parseExt();
		}

		private void parseExt(){}
	}
}
