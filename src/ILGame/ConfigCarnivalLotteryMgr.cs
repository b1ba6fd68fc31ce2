/*
 * Loads the carnival lottery table from a binary config into a dictionary keyed by record ID, and
 * serves lookups by key or as a list. load must run before getVO or getList, because dic stays
 * null until then. The file holds a record count followed by length-prefixed records, and each
 * record is parsed into its own value object.
 */
using System.Collections.Generic;
using BrinoVex;
using System.IO;

namespace ILGame
{
	public class ConfigCarnivalLotteryMgr : HotSingleton<ConfigCarnivalLotteryMgr>
	{
		private Dictionary<int, ConfigCarnivalLotteryVO> dic;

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
			Dictionary<int, ConfigCarnivalLotteryVO> tmpDictionary = new Dictionary<int, ConfigCarnivalLotteryVO>();
			
			using (BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigCarnivalLottery.bin", true))))
			{
				int dicLength = br.ReadInt32();
				for (int i = 0; i < dicLength; i++)
				{
					int objLength = br.ReadInt32();
					using (BinaryReader br2 = new BinaryReader(new MemoryStream(br.ReadBytes(objLength))))
					{
						ConfigCarnivalLotteryVO vo = new ConfigCarnivalLotteryVO();
						vo.readFromBytes(br2);
						vo.parse();
						// Add throws on a duplicate ID, which stops the load before dic is
						// replaced.
						tmpDictionary.Add(vo.ID, vo);
					}
				}
			}
			
			dic = tmpDictionary;
			analyse();
		}
		
		public ConfigCarnivalLotteryVO getVO(int key)
		{
			if (dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}
		
		public List<ConfigCarnivalLotteryVO> getList()
		{
			// Returns a fresh list, so callers can change it without touching the dictionary.
			return new List<ConfigCarnivalLotteryVO>(dic.Values);
		}
		
		private void analyse()
		{
		}
		
		public void complete()
		{
		}
	}
}
