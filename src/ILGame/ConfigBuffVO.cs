/*
 * Reads one buff record that mixes Int32 fields with two UTF-8 strings, an Int32 table, a table of
 * strings and four booleans. Each string is an Int16 byte length then UTF-8 bytes, and each list
 * starts with an Int16 count, so the reads must follow the declared sequence exactly.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;
using UnityEngine;


namespace ILGame
{
	public class ConfigBuffVO : ConfigVOBase{
		public int id;
		public int name;
		public string image;
		public int desc;
		public int floatDesc;
		public int animation;
		public int animationPos;
		public int type;
		public string effect;
		public int effects;
		public int effectValue;
		public List<List<int>> attri;
		public int buffTime;
		public int timesLimit;
		public int roundLimit;
		public int globalType;
		public List<List<string>> FightType;
		public bool isTime;
		public bool notBattleBuff;
		public int obj;
		public int stackCountMax;
		public bool sameIdReplace;
		public bool skillDetach;

		// Read config from binary file
		public void readFromBytes(System.IO.BinaryReader br)
		{
				id = br.ReadInt32();
				name = br.ReadInt32();
				// The image length counts bytes; a value of 0 yields an empty string.
				int _image_count = br.ReadInt16();
				byte[] _image_byte = br.ReadBytes(_image_count);
				image = System.Text.Encoding.UTF8.GetString(_image_byte);
				desc = br.ReadInt32();
				floatDesc = br.ReadInt32();
				animation = br.ReadInt32();
				animationPos = br.ReadInt32();
				type = br.ReadInt32();
				int _effect_count = br.ReadInt16();
				byte[] _effect_byte = br.ReadBytes(_effect_count);
				effect = System.Text.Encoding.UTF8.GetString(_effect_byte);
				effects = br.ReadInt32();
				effectValue = br.ReadInt32();
				attri = new List<List<int>>();
				for(int _attri = br.ReadInt16();_attri>0;_attri--){
				List<int> _attriValue=new List<int>(); ;
				attri.Add(_attriValue);
				for(int _attri2 = br.ReadInt16();_attri2>0;_attri2--){
				int _attriValue2=br.ReadInt32();
				_attriValue.Add(_attriValue2);
			}
			}
				buffTime = br.ReadInt32();
				timesLimit = br.ReadInt32();
				roundLimit = br.ReadInt32();
				globalType = br.ReadInt32();
				FightType = new List<List<string>>();
				// FightType nests strings: an outer Int16 row count, then per row an Int16 string
				// count, then per string an Int16 byte length and UTF-8 bytes. One row holding one
				// 3-byte string takes 2+2+2+3=9 bytes.
				for(int _FightType = br.ReadInt16();_FightType>0;_FightType--){
				List<string> _FightTypeValue=new List<string>(); ;
				FightType.Add(_FightTypeValue);
				for(int _FightType2 = br.ReadInt16();_FightType2>0;_FightType2--){
				int _FightTypeValue_count = br.ReadInt16();
				byte[] _FightTypeValue_bytes = br.ReadBytes(_FightTypeValue_count);
				string _FightTypeValue2 = System.Text.Encoding.UTF8.GetString(_FightTypeValue_bytes);
				_FightTypeValue.Add(_FightTypeValue2);
			}
			}
				// BinaryReader.ReadBoolean takes one byte and gives true for any nonzero value, so
				// each of these flags uses one byte, not four.
				isTime = br.ReadBoolean();
				notBattleBuff = br.ReadBoolean();
				obj = br.ReadInt32();
				stackCountMax = br.ReadInt32();
				sameIdReplace = br.ReadBoolean();
				skillDetach = br.ReadBoolean();
		}

		// parse other fields
		public void parse(){
			parseExt();
		}

		private void parseExt(){}
	}
}
