/*
 * Reads a realm record: id and npcId, the listID table, the cost list, then three reward tables,
 * oddsReward, privilegeOddsReward and privilegeOddsReward1. Every table and list is prefixed with
 * an Int16 count, so the reader must walk them in this order to find where each one starts.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;


namespace ILGame
{
	public class ConfigBraveRealmVO : ConfigVOBase{
		public int id;
		public int npcId;
		public List<List<int>> listID;
		public List<int> cost;
		public List<List<int>> oddsReward;
		public List<List<int>> privilegeOddsReward;
		public List<List<int>> privilegeOddsReward1;

		// Read config from binary file
		public void readFromBytes(System.IO.BinaryReader br)
		{
				id = br.ReadInt32();
				npcId = br.ReadInt32();
				listID = new List<List<int>>();
				// listID is a list of rows, and each row has its own Int16 count before its Int32
				// values.
				for(int _listID = br.ReadInt16();_listID>0;_listID--){
				List<int> _listIDValue=new List<int>(); ;
				listID.Add(_listIDValue);
				for(int _listID2 = br.ReadInt16();_listID2>0;_listID2--){
				int _listIDValue2=br.ReadInt32();
				_listIDValue.Add(_listIDValue2);
			}
			}
				cost = new List<int>();
				// cost is a flat list: one Int16 count, then that many Int32 values, e.g. a count
				// of 2 with 50 and 1 consumes 10 bytes.
				for(int _cost = br.ReadInt16();_cost>0;_cost--){
				int _costValue=br.ReadInt32();
				cost.Add(_costValue);
			}
				oddsReward = new List<List<int>>();
				// oddsReward, privilegeOddsReward and privilegeOddsReward1 share the layout of
				// listID and are read back to back, so a wrong count in the first shifts the other
				// two.
				for(int _oddsReward = br.ReadInt16();_oddsReward>0;_oddsReward--){
				List<int> _oddsRewardValue=new List<int>(); ;
				oddsReward.Add(_oddsRewardValue);
				for(int _oddsReward2 = br.ReadInt16();_oddsReward2>0;_oddsReward2--){
				int _oddsRewardValue2=br.ReadInt32();
				_oddsRewardValue.Add(_oddsRewardValue2);
			}
			}
				privilegeOddsReward = new List<List<int>>();
				for(int _privilegeOddsReward = br.ReadInt16();_privilegeOddsReward>0;_privilegeOddsReward--){
				List<int> _privilegeOddsRewardValue=new List<int>(); ;
				privilegeOddsReward.Add(_privilegeOddsRewardValue);
				for(int _privilegeOddsReward2 = br.ReadInt16();_privilegeOddsReward2>0;_privilegeOddsReward2--){
				int _privilegeOddsRewardValue2=br.ReadInt32();
				_privilegeOddsRewardValue.Add(_privilegeOddsRewardValue2);
			}
			}
				privilegeOddsReward1 = new List<List<int>>();
				// A count of zero or less for this last table leaves it empty and ends the read.
				for(int _privilegeOddsReward1 = br.ReadInt16();_privilegeOddsReward1>0;_privilegeOddsReward1--){
				List<int> _privilegeOddsReward1Value=new List<int>(); ;
				privilegeOddsReward1.Add(_privilegeOddsReward1Value);
				for(int _privilegeOddsReward12 = br.ReadInt16();_privilegeOddsReward12>0;_privilegeOddsReward12--){
				int _privilegeOddsReward1Value2=br.ReadInt32();
				_privilegeOddsReward1Value.Add(_privilegeOddsReward1Value2);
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
