/*
 * Reads a chat record: an Int32 id, the UTF-8 colorcode string, a list of strings, two Int32
 * fields, an Int32 table and a final Int32. Strings and lists are length-prefixed with Int16
 * values and are read in this order.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;
using UnityEngine;


namespace ILGame
{
	public class ConfigChatVO : ConfigVOBase{
		public int id;
		public string colorcode;
		public List<string> energy_cost;
		public int grade_limit;
		public int talk_able;
		public List<List<int>> talk_gap;
		public int voiceable;

		// Read config from binary file
		public void readFromBytes(System.IO.BinaryReader br)
		{
				id = br.ReadInt32();
				int _colorcode_count = br.ReadInt16();
				byte[] _colorcode_byte = br.ReadBytes(_colorcode_count);
				colorcode = System.Text.Encoding.UTF8.GetString(_colorcode_byte);
				energy_cost = new List<string>();
				// Each energy_cost item is a string with its own Int16 byte length, so a count of
				// 2 with strings of 1 and 3 bytes takes 2+(2+1)+(2+3)=10 bytes.
				for(int _energy_cost = br.ReadInt16();_energy_cost>0;_energy_cost--){
				int _energy_costValue_count = br.ReadInt16();
				byte[] _energy_costValue_bytes = br.ReadBytes(_energy_costValue_count);
				string _energy_costValue = System.Text.Encoding.UTF8.GetString(_energy_costValue_bytes);
				energy_cost.Add(_energy_costValue);
			}
				grade_limit = br.ReadInt32();
				talk_able = br.ReadInt32();
				talk_gap = new List<List<int>>();
				// Each talk_gap row starts with its own Int16 count of Int32 values.
				for(int _talk_gap = br.ReadInt16();_talk_gap>0;_talk_gap--){
				List<int> _talk_gapValue=new List<int>(); ;
				talk_gap.Add(_talk_gapValue);
				for(int _talk_gap2 = br.ReadInt16();_talk_gap2>0;_talk_gap2--){
				int _talk_gapValue2=br.ReadInt32();
				_talk_gapValue.Add(_talk_gapValue2);
			}
			}
				voiceable = br.ReadInt32();
		}

		// parse other fields
		public void parse(){
			parseExt();
		}

		private void parseExt(){}
	}
}
