/*
 * Reads id, then type as a counted list of Int32 values, then interval, weight, output, quality
 * and rating as Int32. The length of type decides where interval begins, so the list must be read
 * in full first.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;


namespace ILGame
{
	public class ConfigCharacteristicVO : ConfigVOBase{
		public int id;
		public List<int> type;
		public int interval;
		public int weight;
		public int output;
		public int quality;
		public int rating;

		// Read config from binary file
		public void readFromBytes(System.IO.BinaryReader br)
		{
				id = br.ReadInt32();
				type = new List<int>();
				for(int _type = br.ReadInt16();_type>0;_type--){
				int _typeValue=br.ReadInt32();
				type.Add(_typeValue);
			}
				interval = br.ReadInt32();
				weight = br.ReadInt32();
				output = br.ReadInt32();
				quality = br.ReadInt32();
				rating = br.ReadInt32();
		}

		// parse other fields
		public void parse(){
			parseExt();
		}

		private void parseExt(){}
	}
}
