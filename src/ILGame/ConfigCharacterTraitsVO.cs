/*
 * Reads four Int32 fields, id, personalityType, attributeType and attributeTypeLevel, then the
 * attributeEffect table.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;


namespace ILGame
{
	public class ConfigCharacterTraitsVO : ConfigVOBase{
		public int id;
		public int personalityType;
		public int attributeType;
		public int attributeTypeLevel;
		public List<List<int>> attributeEffect;

		// Read config from binary file
		public void readFromBytes(System.IO.BinaryReader br)
		{
				id= br.ReadInt32();
				personalityType = br.ReadInt32();
				attributeType = br.ReadInt32();
				attributeTypeLevel = br.ReadInt32();
				attributeEffect = new List<List<int>>();
				// attributeEffect has an Int16 row count, and each row has its own Int16 count of
				// Int32 values, so two rows of 2 values take 2+(2+8)+(2+8)=22 bytes. A row count
				// of zero leaves an empty table rather than null.
				for(int _attributeEffect = br.ReadInt16();_attributeEffect>0;_attributeEffect--){
				List<int> _attributeEffectValue=new List<int>(); ;
				attributeEffect.Add(_attributeEffectValue);
				for(int _attributeEffect2 = br.ReadInt16();_attributeEffect2>0;_attributeEffect2--){
				int _attributeEffectValue2=br.ReadInt32();
				_attributeEffectValue.Add(_attributeEffectValue2);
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
