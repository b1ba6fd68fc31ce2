/*
 * Reads ID and number as Int32, then reward as an Int16 count of rows, each row an Int16 count of
 * Int32 values.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;


namespace ILGame
{
	public class ConfigCarnivalGuaranteeVO : ConfigVOBase{
		public int ID;
		public int number;
		public List<List<int>> reward;

		// Read config from binary file
		public void readFromBytes(System.IO.BinaryReader br)
		{
				ID = br.ReadInt32();
				number = br.ReadInt32();
				reward = new List<List<int>>();
				// A row count of 0 gives an empty reward table, not null, and consumes only the
				// two count bytes.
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
