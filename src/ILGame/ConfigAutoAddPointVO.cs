/*
 * Reads one record: id and planName as Int32, then planConfig as a list of lists, then planDes.
 * The stream must hold the fields in exactly this order.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;


namespace ILGame
{
	public class ConfigAutoAddPointVO : ConfigVOBase{
		public int id;
		public int planName;
		public List<List<int>> planConfig;
		public int planDes;

		// Read config from binary file
		public void readFromBytes(System.IO.BinaryReader br)
		{
				id = br.ReadInt32();
				planName = br.ReadInt32();
				planConfig = new List<List<int>>();
				// The outer Int16 count gives the number of rows, and each row has its own Int16
				// count and Int32 values. Example: outer 2 with rows of 3 and 1 values takes
				// 2+(2+12)+(2+4)=22 bytes.
				for(int _planConfig = br.ReadInt16();_planConfig>0;_planConfig--){
				List<int> _planConfigValue=new List<int>(); ;
				planConfig.Add(_planConfigValue);
				for(int _planConfig2 = br.ReadInt16();_planConfig2>0;_planConfig2--){
				int _planConfigValue2=br.ReadInt32();
				_planConfigValue.Add(_planConfigValue2);
			}
			}
				planDes = br.ReadInt32();
		}

		// parse other fields
		public void parse(){
			parseExt();
		}

		private void parseExt(){}
	}
}
