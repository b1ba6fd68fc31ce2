/*
 * Loads chat config records from a binary file into a dictionary keyed by id, and returns a record
 * by key or null when the key is absent. load must run first. It builds the table in a local
 * dictionary and assigns it only after every record is read, so a failed read leaves the previous
 * table in place.
 */
using System.Collections.Generic;
using BrinoVex;
using System.IO;

namespace ILGame
{
	public class ConfigChatMgr : HotSingleton<ConfigChatMgr>
	{
		private Dictionary<int, ConfigChatVO> dic;
		
		public override void Destroy()
		{
			if (dic!=null){
				dic.Clear();
			}
		}
		
		protected override void Init()
		{
		}
		
		public void load()
		{
			Dictionary<int, ConfigChatVO> tmpDictionary = new Dictionary<int, ConfigChatVO>();
			
			using (BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigChat.bin", true))))
			{
				int dicLength = br.ReadInt32();
				for (int i = 0; i < dicLength; i++)
				{
					int objLength = br.ReadInt32();
					using (BinaryReader br2 = new BinaryReader(new MemoryStream(br.ReadBytes(objLength))))
					{
						ConfigChatVO vo = new ConfigChatVO();
						vo.readFromBytes(br2);
						vo.parse();
						// A duplicate id makes Add throw, which stops the load.
						tmpDictionary.Add(vo.id, vo);
					}
				}
			}
			
			dic = tmpDictionary;
			analyse();
		}
		
		public ConfigChatVO getVO(int key)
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
