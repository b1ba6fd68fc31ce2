/*
 * Holds one recharge entry and fills it from a binary stream in one fixed order of ints,
 * length-prefixed UTF-8 strings and counted int lists. readFromBytes must consume every field,
 * down to the last store key, because the next row starts right where this one ends; parse only
 * forwards to parseExt.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigPayVO : ConfigVOBase
	{
		public int ID;// 1 编号
		public int type;// 2 图钱种类选择（0为金币，1为元宝，2为积分）
		public int rmb;// 3 充值金额（单位分）
		public string dollar;// 4 充值金额（单位美分）
		public List<int> voucher;// 5 所需代金券种类与数量
		public List<int> voucherGet;// 6 获得代金券种类与数量
		public int award;// 7 币获得奖励数
		public int nextTime;// 8 下次购买时间（0:不能购买 ;-1：不限时间）
		public int name;// 9 名称
		public int info;// 10 描述
		public string icon;// 11 图标
		public int cumulativeRecharge;// 12 积累总数
		public int item;// 13 道具ID
		public string googleid;// 14 谷歌创建支付返回appkey
		public string iospayid; // 15 苹果支付的appkey
		public string iosnewpayid; // 16 最新的苹果支付appkey
		public string iosnewpayid2; // 17 新的apstore iapkey
		public int     isopen;      //18 ios充值是否开启
		public string iospayid2; //19 苹果支付的appkey2
		public string iospayid3;  //20 苹果支付的appkey3

		/// Basic method
		public void readFromBytes(BinaryReader br)
		{
			ID = br.ReadInt32(); // 1 编号
			type = br.ReadInt32(); // 2 图钱种类选择（0为金币，1为元宝，2为积分）
			rmb = br.ReadInt32(); // 3 充值金额（单位分）
			// dollar is stored as a string, not an int, so it uses the same length-prefixed UTF-8
			// layout as icon and the store keys.
			int dollar_length = (int)br.ReadInt16();
			byte[] dollar_bytes = br.ReadBytes(dollar_length);
			dollar = System.Text.Encoding.UTF8.GetString(dollar_bytes); // 4 充值金额（单位美分）
			// An int list is a 16-bit count followed by that many 32-bit ints; a count of 0 leaves
			// an empty list rather than null, so voucher and voucherGet always have a usable Count
			// after a read.
			voucher = new List<int>();
			int len_voucher = (int)br.ReadInt16();
			for (int i_voucher = 0; i_voucher < len_voucher; i_voucher ++)
			{
				int var_voucher = br.ReadInt32();
				voucher.Add(var_voucher);
			}
			voucherGet = new List<int>();
			int len_voucherGet = (int)br.ReadInt16();
			for (int i_voucherGet = 0; i_voucherGet < len_voucherGet; i_voucherGet ++)
			{
				int var_voucherGet = br.ReadInt32();
				voucherGet.Add(var_voucherGet);
			}
			award = br.ReadInt32(); // 7 币获得奖励数
			nextTime = br.ReadInt32(); // 8 下次购买时间（0:不能购买 ;-1：不限时间）
			name = br.ReadInt32(); // 9 名称
			info = br.ReadInt32(); // 10 描述
			int icon_length = (int)br.ReadInt16();
			byte[] icon_bytes = br.ReadBytes(icon_length);
			icon = System.Text.Encoding.UTF8.GetString(icon_bytes); // 11 图标
			cumulativeRecharge = br.ReadInt32(); // 12 积累总数
			item = br.ReadInt32(); // 13 道具ID
			int googleid_length = (int)br.ReadInt16();
			byte[] googleid_bytes = br.ReadBytes(googleid_length);
			googleid = System.Text.Encoding.UTF8.GetString(googleid_bytes); // 14 谷歌创建支付返回appkey
			int iospayid_length = (int)br.ReadInt16();
			byte[] iospayid_bytes = br.ReadBytes(iospayid_length);
			iospayid = System.Text.Encoding.UTF8.GetString(iospayid_bytes); // 15 苹果支付的appkey
			int iosnewpayid_length = (int)br.ReadInt16();
			byte[] iosnewpayid_bytes = br.ReadBytes(iosnewpayid_length);
			iosnewpayid = System.Text.Encoding.UTF8.GetString(iosnewpayid_bytes); // 16 苹果支付的appkey
			int iosnewpayid2_length = (int)br.ReadInt16();
			byte[] iosnewpayid2_bytes = br.ReadBytes(iosnewpayid2_length);
			iosnewpayid2 = System.Text.Encoding.UTF8.GetString(iosnewpayid2_bytes); // 17 苹果支付的appkey
			// isopen is a full 32-bit int in the stream, not a one-byte boolean, so it must be
			// read with ReadInt32 to keep the following string counts aligned.
			isopen = br.ReadInt32();   //18 ios充值是否开启

			int iospayid2_length = (int)br.ReadInt16();
			byte[] iospayid2_bytes = br.ReadBytes(iospayid2_length);
			iospayid2 = System.Text.Encoding.UTF8.GetString(iospayid2_bytes); // 19 苹果支付的appkey2

			// A negative 16-bit count, as from a corrupt row, makes ReadBytes throw; a stream that
			// ends early yields fewer bytes and so a shorter string.
			int iospayid3_length = (int)br.ReadInt16();
			byte[] iospayid3_bytes = br.ReadBytes(iospayid3_length);
			iospayid3 = System.Text.Encoding.UTF8.GetString(iospayid3_bytes); // 20 苹果支付的appkey3
		}

		public void parse()
		{
			parseExt();
		}
		void parseExt()
		{
		}
	}
}
