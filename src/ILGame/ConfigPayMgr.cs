/*
 * Loads the pay table keyed by ID and answers price and visibility queries for a product id.
 * Unknown ids get defaults rather than an exception: 0 for the integer prices, "0" for the dollar
 * string, and visible for IsShowPay.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;
namespace ILGame
{
	public class ConfigPayMgr : HotSingleton<ConfigPayMgr>
	{
		private Dictionary<int, ConfigPayVO> dic;
		public override void Destroy()
		{
			if (dic != null)
			{
				dic.Clear();
			}
		}
		protected override void Init()
		{
		}
		public void load()
		{
			Dictionary<int, ConfigPayVO> dictionary = new Dictionary<int, ConfigPayVO>();
			MemoryStream input = new MemoryStream(HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigPay.bin", true));
			using (BinaryReader binaryReader = new BinaryReader(input))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int count = binaryReader.ReadInt32();
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(count))))
					{
						ConfigPayVO configPayVO = new ConfigPayVO();
						configPayVO.readFromBytes(binaryReader2);
						configPayVO.parse();
						dictionary.Add(configPayVO.ID, configPayVO);
					}
				}
			}
			dic = dictionary;
			analyse();
		}
		public ConfigPayVO getVO(int key)
		{
			if (dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}
		private void analyse()
		{
		}
		public void complete()
		{
		}
		public Dictionary<int, ConfigPayVO> getDic()
		{
			// Returns the live dictionary, so any change a caller makes alters the table that
			// every other method reads.
			return dic;
		}
		public int getPayPrice(int id)
		{
			if (dic.ContainsKey(id))
			{
				return dic[id].rmb;
			}
			return 0;
		}
		public int getTiktopPrice(int id)
		{
			if (dic.ContainsKey(id))
			{
				// Returns ten times the rmb field, so rmb 6 gives 60.
				return dic[id].rmb * 10;
			}
			return 0;
		}
		public string getPayPriceByDollar(int id)
		{
			if (dic.ContainsKey(id))
			{
				return dic[id].dollar;
			}
			return "0";
		}
		public bool IsShowPay(int id)
		{
			// The pay option is hidden only when SDKManager reports IsForeignOrArea, the id exists
			// and its isopen is 0. Every other case, including an unknown id, shows it.
			if (HotSingleton<SDKManager>.Ins.IsForeignOrArea() && dic.ContainsKey(id) && dic[id].isopen == 0)
			{
				return false;
			}
			return true;
		}
	}
}
