/*
 * Holds one discount-shop entry, either read from a binary stream or copied from a
 * ConfigDailyDiscountShopVO. readFromBytes reads four integers, two UTF-8 strings, an integer, a
 * nested reward list and three integers. It never reads isConvert, which stays 0 on records read
 * this way. The copy constructor sets isConvert to 1, so the flag tells the two sources apart.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Zero;

namespace ILGame {
	public class ConfigDiscountShopsVO : ConfigVOBase
	{
		public int id;
		public int index;
		public int type;
		public int payID;
		public string discount;
		public string originalCost;
		public int isShow;
		public List<List<int>> reward;
		public int limitTime;
		public int limitTotal;
		public int specialIndex;
		public int isConvert;

		public void readFromBytes(BinaryReader br) 
		{
			this.id = br.ReadInt32();
			this.index = br.ReadInt32();
			this.type = br.ReadInt32();
			this.payID = br.ReadInt32();
			// Each string is a 16-bit byte count followed by UTF-8 bytes, and a count of 0 yields
			// an empty string.
			int discountByteLength = br.ReadInt16();
			byte[] discountTemp =br.ReadBytes(discountByteLength);
			this.discount = Encoding.UTF8.GetString(discountTemp);
			int originalCostByteLength = br.ReadInt16();
			byte[] originalCostTemp =br.ReadBytes(originalCostByteLength);
			this.originalCost = Encoding.UTF8.GetString(originalCostTemp);
			this.isShow = br.ReadInt32();
			this.reward = new List<List<int>>();
			// The outer count comes first, then each inner list with its own count, so limitTime
			// is read only after every reward integer.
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

		public ConfigDiscountShopsVO()
		{
		}

		/// <summary>
		/// Copies the field values from the daily-shop record. reward is assigned as the same list
		/// object, so both records share one nested list, and a change made through either one
		/// shows in the other.
		/// </summary>
		public ConfigDiscountShopsVO(ConfigDailyDiscountShopVO otherVo)
		{
			id = otherVo.id;
			type = otherVo.type;
			index = otherVo.index;
			payID = otherVo.payID;
			discount = otherVo.discount;
			originalCost = otherVo.originalCost;
			isShow = otherVo.isShow;
			reward = otherVo.reward;
			limitTime = otherVo.limitTime;
			limitTotal = otherVo.limitTotal;
			specialIndex = otherVo.specialIndex;
			// Marks the record as converted; records built by readFromBytes keep the default value
			// 0.
			isConvert = 1;
		}
	}
}
