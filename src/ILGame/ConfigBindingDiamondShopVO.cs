/*
 * Reads sixteen Int32 fields of a shop record, 64 bytes in all, with no lists or strings. Each
 * field is taken in the listed order, so adding, removing or reordering one here without the same
 * change in the data shifts every later field into the wrong member.
 */
using System.IO;
using UnityEngine;


namespace ILGame
{
	public class ConfigBindingDiamondShopVO : ConfigVOBase{
		public int id;
		public int index;
		public int GradeRequire;
		public int cost;
		public int discount;
		public int discountSign;
		public int isBind;
		public int isShow;
		public int itemId;
		public int limitLevel;
		public int limitTime;
		public int limitTotal;
		public int location;
		public int originalCost;
		public int specialIndex;
		public int type;

		// Read config from binary file
		public void readFromBytes(System.IO.BinaryReader br)
		{
				id = br.ReadInt32();
				index = br.ReadInt32();
				GradeRequire = br.ReadInt32();
				cost = br.ReadInt32();
				discount = br.ReadInt32();
				discountSign = br.ReadInt32();
				isBind = br.ReadInt32();
				isShow = br.ReadInt32();
				itemId = br.ReadInt32();
				limitLevel = br.ReadInt32();
				limitTime = br.ReadInt32();
				limitTotal = br.ReadInt32();
				location = br.ReadInt32();
				originalCost = br.ReadInt32();
				specialIndex = br.ReadInt32();
				type = br.ReadInt32();
		}

		// parse other fields
		public void parse(){
			parseExt();
		}

		private void parseExt(){}
	}
}
