/*
 * Loads the partner model table into a dictionary keyed by ID, and getVO returns null for unknown
 * ids. The binary layout is an Int32 row count followed by rows with an Int32 length prefix, each
 * read by readFromBytes and then parse.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;
namespace ILGame
{
	public class ConfigPartnerModelMgr : HotSingleton<ConfigPartnerModelMgr>
	{
		private Dictionary<int, ConfigPartnerModelVO> dic;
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
			Dictionary<int, ConfigPartnerModelVO> dictionary = new Dictionary<int, ConfigPartnerModelVO>();
			MemoryStream input = new MemoryStream(HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigPartnerModel.bin", true));
			using (BinaryReader binaryReader = new BinaryReader(input))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int count = binaryReader.ReadInt32();
					// Reading each row from a sub-stream limited to count bytes keeps the outer
					// reader lined up with the next record's length prefix.
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(count))))
					{
						ConfigPartnerModelVO configPartnerModelVO = new ConfigPartnerModelVO();
						configPartnerModelVO.readFromBytes(binaryReader2);
						configPartnerModelVO.parse();
						dictionary.Add(configPartnerModelVO.ID, configPartnerModelVO);
					}
				}
			}
			// Swapped in only after all rows have parsed. A duplicate ID throws from Add before
			// this point.
			dic = dictionary;
			analyse();
		}
		public ConfigPartnerModelVO getVO(int key)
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
	}
}
