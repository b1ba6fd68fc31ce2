/*
 * Holds one shop entry read from a binary stream: three integers, a length-prefixed activityId
 * list, eleven integers, a length-prefixed specialIndex list and a final integer. readFromBytes
 * must consume the fields in exactly this sequence, because nothing in the stream marks where a
 * field starts. parse only forwards to an empty hook.
 */
using System.Collections.Generic;
using System.IO;
using Zero;

namespace ILGame {
	public class ConfigDiamondShopVO : ConfigVOBase
	{
		public int id;
		public int index;
		public int GradeRequire;
		public List<int> activityId;
		public int cost;
		public int originalCost;
		public int discount;
		public int discountSign;
		public int isBind;
		public int isShow;
		public int itemId;
		public int limitLevel;
		public int limitTime;
		public int limitTotal;
		public int location;
		public List<int> specialIndex;
		public int type;

		public void readFromBytes(BinaryReader br) 
		{
			this.id = br.ReadInt32();
			this.index = br.ReadInt32();
			this.GradeRequire = br.ReadInt32();
			this.activityId = new List<int>();
			// The 16-bit count comes before its items. With a count of 2, the reader takes 2 bytes
			// and then 8 bytes before it reads cost.
			int activityIdLength = br.ReadInt16();
			for(int activityIdIndex = 0; activityIdIndex < activityIdLength; activityIdIndex++)
			{
				int activityIdItem = br.ReadInt32();
				this.activityId.Add(activityIdItem);
			}
			this.cost = br.ReadInt32();
			this.originalCost = br.ReadInt32();
			this.discount = br.ReadInt32();
			this.discountSign = br.ReadInt32();
			this.isBind = br.ReadInt32();
			this.isShow = br.ReadInt32();
			this.itemId = br.ReadInt32();
			this.limitLevel = br.ReadInt32();
			this.limitTime = br.ReadInt32();
			this.limitTotal = br.ReadInt32();
			this.location = br.ReadInt32();
			this.specialIndex = new List<int>();
			// specialIndex is rebuilt from scratch on every read, so reading a second record into
			// the same instance drops the earlier values.
			int specialIndexLength = br.ReadInt16();
			for(int jj = 0; jj < specialIndexLength; jj++)
			{
				int specialIndexItem = br.ReadInt32();
				this.specialIndex.Add(specialIndexItem);
			}
			this.type = br.ReadInt32();
		}

		public void parse()
		{
			this.parseExt ();
		}

		private void parseExt()
		{
		}

		public ConfigDiamondShopVO()
		{
		}

	}
}
