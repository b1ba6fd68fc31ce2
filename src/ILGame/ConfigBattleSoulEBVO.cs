/*
 * Reads one record from a binary stream and offers GetFigDataById to look up a value in the
 * FightData table. The record holds ids, two nested Int32 tables, a counted list, a
 * length-prefixed UTF-8 string and three Int32 values. GetFigDataById needs readFromBytes to have
 * run first, since FightData is null until then.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;
using UnityEngine;


namespace ILGame
{
	public class ConfigBattleSoulEBVO : ConfigVOBase{
		public int id;
		public int name;
		public List<List<int>> attribute;
		public List<List<int>> FightData;
		public int skillNum;
		public List<int> acquiescentSkill;
		public string icon_pethead;
		public int petSkin;
		public int petQuality;
		public int petType;

		// Read config from binary file
		public void readFromBytes(System.IO.BinaryReader br)
		{
				id = br.ReadInt32();
				name = br.ReadInt32();
				attribute = new List<List<int>>();
				for(int _attribute = br.ReadInt16();_attribute>0;_attribute--){
				List<int> _attributeValue=new List<int>(); ;
				attribute.Add(_attributeValue);
				for(int _attribute2 = br.ReadInt16();_attribute2>0;_attribute2--){
				int _attributeValue2=br.ReadInt32();
				_attributeValue.Add(_attributeValue2);
			}
			}
				FightData = new List<List<int>>();
				for(int _FightData = br.ReadInt16();_FightData>0;_FightData--){
				List<int> _FightDataValue=new List<int>(); ;
				FightData.Add(_FightDataValue);
				for(int _FightData2 = br.ReadInt16();_FightData2>0;_FightData2--){
				int _FightDataValue2=br.ReadInt32();
				_FightDataValue.Add(_FightDataValue2);
			}
			}
				skillNum = br.ReadInt32();
				acquiescentSkill = new List<int>();
				for(int _acquiescentSkill = br.ReadInt16();_acquiescentSkill>0;_acquiescentSkill--){
				int _acquiescentSkillValue=br.ReadInt32();
				acquiescentSkill.Add(_acquiescentSkillValue);
			}
				// The string is an Int16 byte length followed by that many UTF-8 bytes. A length
				// of 0 gives an empty string, and multi-byte characters make the character count
				// smaller than the byte count.
				int _icon_pethead_count = br.ReadInt16();
				byte[] _icon_pethead_byte = br.ReadBytes(_icon_pethead_count);
				icon_pethead = System.Text.Encoding.UTF8.GetString(_icon_pethead_byte);
				petSkin = br.ReadInt32();
				petQuality = br.ReadInt32();
				petType = br.ReadInt32();
		}

		// parse other fields
		public void parse(){
			parseExt();
		}

		private void parseExt(){}
		/// <summary>
		/// Scans FightData rows in order, treating element 0 as a key and element 1 as its value;
		/// with rows [[3,50],[7,20]], an _id of 7 returns 20 and an _id of 9 returns 0. The first
		/// matching row wins, and a stored value of 0 looks the same as no match. A row with no
		/// entries throws on the key check, and a matching row with one entry throws on the value
		/// read.
		/// </summary>
		public int GetFigDataById(int _id)
		{
			for (int i = 0;i < FightData.Count;i++)
			{
				if (FightData[i][0] == _id)
				{
					return FightData[i][1];
				}
			}
			return 0;
		}
	}
}
