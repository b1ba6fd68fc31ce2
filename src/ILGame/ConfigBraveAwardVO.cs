/*
 * Reads id and title as Int32, then the Sort list with an Int16 count, then the award table of
 * Int32 rows.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;


namespace ILGame
{
	public class ConfigBraveAwardVO : ConfigVOBase{
		public int id;
		public int title;
		public List<int> Sort;
		public List<List<int>> award;

		// Read config from binary file
		public void readFromBytes(System.IO.BinaryReader br)
		{
				id = br.ReadInt32();
				title = br.ReadInt32();
				Sort = new List<int>();
				for(int _Sort = br.ReadInt16();_Sort>0;_Sort--){
				int _SortValue=br.ReadInt32();
				Sort.Add(_SortValue);
			}
				award = new List<List<int>>();
				// Example: an award count of 1 with a row count of 2 and values 100 and 5 gives
				// [[100, 5]] and uses 2+2+8=12 bytes.
				for(int _award = br.ReadInt16();_award>0;_award--){
				List<int> _awardValue=new List<int>(); ;
				award.Add(_awardValue);
				for(int _award2 = br.ReadInt16();_award2>0;_award2--){
				int _awardValue2=br.ReadInt32();
				_awardValue.Add(_awardValue2);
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
