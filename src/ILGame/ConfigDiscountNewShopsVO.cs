/*
 * Holds one discount-shop entry: six integers, three UTF-8 strings, an integer, a nested reward
 * list and three integers. The discount and prices stay as the stored text and are not parsed to
 * numbers. Unlike ConfigDiscountShopsVO, this layout adds itemType, itemTypeDes and
 * originalCostDollar and has no isConvert, so the two readers cannot share a byte stream.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Zero;

namespace ILGame {
	public class ConfigDiscountNewShopsVO : ConfigVOBase
	{
		public int id;
		public int itemType;
		public int itemTypeDes;
		public int index;
		public int type;
		public int payID;
		public string discount;
		public string originalCost;
		public string originalCostDollar;
		public int isShow;
		public List<List<int>> reward;
		public int limitTime;
		public int limitTotal;
		public int specialIndex;

		public void readFromBytes(BinaryReader br) 
		{
			this.id = br.ReadInt32();
			this.itemType = br.ReadInt32();
			this.itemTypeDes = br.ReadInt32();
			this.index = br.ReadInt32();
			this.type = br.ReadInt32();
			this.payID = br.ReadInt32();
			// Each string is a 16-bit byte count followed by its UTF-8 bytes, and the three
			// strings are read back to back. A count of 0 gives an empty string.
			int discountByteLength = br.ReadInt16();
			byte[] discountTemp =br.ReadBytes(discountByteLength);
			this.discount = Encoding.UTF8.GetString(discountTemp);
			int originalCostByteLength = br.ReadInt16();
			byte[] originalCostTemp =br.ReadBytes(originalCostByteLength);
			this.originalCost = Encoding.UTF8.GetString(originalCostTemp);
			int originalCostDollarByteLength = br.ReadInt16();
			byte[] originalCostDollarTemp =br.ReadBytes(originalCostDollarByteLength);
			this.originalCostDollar = Encoding.UTF8.GetString(originalCostDollarTemp);
			this.isShow = br.ReadInt32();
			this.reward = new List<List<int>>();
			// reward is a count of inner lists, and each inner list is its own count followed by
			// that many integers. For example, the stream 1, 2, 7, 9 yields a single inner list
			// [7, 9].
			int rewardLength = br.ReadInt16();
			for(int jj = 0; jj < rewardLength; jj++)
			{
				List<int> reward1 = new List<int>();
				this.reward.Add(reward1);
				int reward1Length = br.ReadInt16();
				for(int kk = 0; kk < reward1Length; kk++)
				{
					int reward1Item = br.ReadInt32();
					reward1.Add(reward1Item);
				}
			}
			this.limitTime = br.ReadInt32();
			this.limitTotal = br.ReadInt32();
			this.specialIndex = br.ReadInt32();
		}

		public void parse()
		{
			this.parseExt ();
		}

		private void parseExt()
		{
		}

		public ConfigDiscountNewShopsVO()
		{
		}

	}
}
