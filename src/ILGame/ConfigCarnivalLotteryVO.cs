/*
 * Reads ID, the randomReward table, then probability, so probability is found only after every
 * randomReward row has been read.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;


namespace ILGame
{
	public class ConfigCarnivalLotteryVO : ConfigVOBase{
		public int ID;
		public List<List<int>> randomReward;
		public int probability;

		// Read config from binary file
		public void readFromBytes(System.IO.BinaryReader br)
		{
				ID = br.ReadInt32();
				randomReward = new List<List<int>>();
				// Example: one row with count 3 and three Int32 values takes 2+2+12=16 bytes, and
				// probability is then read from the next 4.
				for(int _randomReward = br.ReadInt16();_randomReward>0;_randomReward--){
				List<int> _randomRewardValue=new List<int>(); ;
				randomReward.Add(_randomRewardValue);
				for(int _randomReward2 = br.ReadInt16();_randomReward2>0;_randomReward2--){
				int _randomRewardValue2=br.ReadInt32();
				_randomRewardValue.Add(_randomRewardValue2);
			}
			}
				probability = br.ReadInt32();
		}

		// parse other fields
		public void parse(){
			parseExt();
		}

		private void parseExt(){}
	}
}
