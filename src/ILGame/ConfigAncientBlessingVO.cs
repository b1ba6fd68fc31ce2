/*
 * Holds one record read by readFromBytes from a binary stream: an Int32 id, then an Int16 count
 * followed by that many Int32 reward values, appended in stream order.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;


namespace ILGame
{
	public class ConfigAncientBlessingVO : ConfigVOBase{
		public int id;
		public List<int> reward;

		// Read config from binary file
		public void readFromBytes(System.IO.BinaryReader br)
		{
				id = br.ReadInt32();
				reward = new List<int>();
				for(int _reward = br.ReadInt16();_reward>0;_reward--){
				int _rewardValue=br.ReadInt32();
				reward.Add(_rewardValue);
			}
		}

		// parse other fields
		public void parse(){
			parseExt();
		}

		private void parseExt(){}
	}
}
