/*
 * Builds one VIP store config record from a binary stream. readFromBytes reads fifteen fields in a
 * fixed order that must match the order they were written in, and parse then runs an empty
 * parseExt hook.
 */
using System.IO;
using System.Text;

namespace ILGame
{
    public class ConfigVIPStoreVO : ConfigVOBase
	{
		public int id;
		public int index;
		public int GradeRequire;
		public string activityType;
		public int cost;
		public int originalCost;
		public int discount;
		public int discountSign;
		public int isBind;
		public int isShow;
		public int itemId;
		public int limitVIPLevel;
		public int limitTime;
		public int limitTotal;
		public int type;

		public void readFromBytes(BinaryReader br)
		{
			id = br.ReadInt32();
			index = br.ReadInt32();
			GradeRequire = br.ReadInt32();
			// A string is stored as a signed Int16 byte length followed by that many UTF-8 bytes.
			// A length of 0 gives an empty string, and a negative length makes ReadBytes throw.
			int activityTypeLen = br.ReadInt16();
			byte[] activityTypeB = br.ReadBytes(activityTypeLen);
			activityType = Encoding.UTF8.GetString(activityTypeB);
			cost = br.ReadInt32();
			originalCost = br.ReadInt32();
			discount = br.ReadInt32();
			discountSign = br.ReadInt32();
			isBind = br.ReadInt32();
			isShow = br.ReadInt32();
			itemId = br.ReadInt32();
			limitVIPLevel = br.ReadInt32();
			limitTime = br.ReadInt32();
			limitTotal = br.ReadInt32();
			type = br.ReadInt32();
		}

		public void parse()
		{
			parseExt();
		}

		//解析判断
		private void parseExt()
		{
		}
	}
}
