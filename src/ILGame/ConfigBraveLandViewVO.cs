/*
 * Reads five Int32 fields, then the award table, then four more Int32 fields, in that exact
 * sequence. Because the award table sits between the scalar fields, its size decides where
 * maxTimeDay, maxTimeWeek, timeType and voteId begin in the stream.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;


namespace ILGame
{
	public class ConfigBraveLandViewVO : ConfigVOBase{
		public int id;
		public int name;
		public int des;
		public int npcID;
		public int tranId;
		public List<List<int>> award;
		public int maxTimeDay;
		public int maxTimeWeek;
		public int timeType;
		public int voteId;

		// Read config from binary file
		public void readFromBytes(System.IO.BinaryReader br)
		{
				id = br.ReadInt32();
				name = br.ReadInt32();
				des = br.ReadInt32();
				npcID = br.ReadInt32();
				tranId = br.ReadInt32();
				award = new List<List<int>>();
				// With zero rows the table takes only its 2-byte count, and maxTimeDay follows at
				// once.
				for(int _award = br.ReadInt16();_award>0;_award--){
				List<int> _awardValue=new List<int>(); ;
				award.Add(_awardValue);
				for(int _award2 = br.ReadInt16();_award2>0;_award2--){
				int _awardValue2=br.ReadInt32();
				_awardValue.Add(_awardValue2);
			}
			}
				maxTimeDay = br.ReadInt32();
				maxTimeWeek = br.ReadInt32();
				timeType = br.ReadInt32();
				voteId = br.ReadInt32();
		}

		// parse other fields
		public void parse(){
			parseExt();
		}

		private void parseExt(){}
	}
}
