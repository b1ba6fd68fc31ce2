/*
 * Loads the online config table from a binary asset into a dictionary keyed by each row's ID, and
 * getVO returns a row by that key. load must run before getVO, because dic stays null until then.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;
namespace ILGame
{
	public class ConfigOnlineMgr : HotSingleton<ConfigOnlineMgr>
	{
		private Dictionary<int, ConfigOnlineVO> dic;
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
			Dictionary<int, ConfigOnlineVO> dictionary = new Dictionary<int, ConfigOnlineVO>();
			MemoryStream input = new MemoryStream(HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigOnline.bin", true));
			using (BinaryReader binaryReader = new BinaryReader(input))
			{
				// The data starts with an Int32 row count. Each row follows as an Int32 byte
				// length plus that many bytes, read through its own sub-stream so a row that reads
				// short cannot shift the outer reader.
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int count = binaryReader.ReadInt32();
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(count))))
					{
						ConfigOnlineVO configOnlineVO = new ConfigOnlineVO();
						configOnlineVO.readFromBytes(binaryReader2);
						configOnlineVO.parse();
						// Dictionary.Add throws on a repeated ID. Because dic is replaced only
						// after the loop, such a failure leaves the previous table in place.
						dictionary.Add(configOnlineVO.ID, configOnlineVO);
					}
				}
			}
			dic = dictionary;
			analyse();
		}
		public ConfigOnlineVO getVO(int key)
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
