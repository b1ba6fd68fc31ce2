/*
 * Loads the ConfigSkllShop table keyed by id. GetAllTable returns the subset whose open field is
 * 1, built from dic on first call and cached. That cache is never cleared, so the subset reflects
 * the data present at the first call. load must run before either lookup.
 */
using System.Collections.Generic;
using BrinoVex;
using System.IO;

namespace ILGame
{
  	public class ConfigSkllShopMgr : HotSingleton<ConfigSkllShopMgr>
    { 
		
		private Dictionary<int, ConfigSkllShopVO> dic;
    	public override void Destroy() {
			if (dic != null) {
				dic.Clear();
			}
		}
        protected override void Init()
        {
        }
        public void load()
        {
            Dictionary<int, ConfigSkllShopVO> temp = new Dictionary<int, ConfigSkllShopVO>();
			// The format is an Int32 count, then length-prefixed records. A duplicate id throws
			// and stops the load.
			using (BinaryReader br = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigSkllShop.bin", true)))) {
				int count =  br.ReadInt32();
				for (int i = 0; i < count; i++) {
					int byteLen =  br.ReadInt32();
					using (BinaryReader unit = new BinaryReader (new MemoryStream (br.ReadBytes(byteLen)))) {
						ConfigSkllShopVO vo = new ConfigSkllShopVO ();
						vo.readFromBytes (unit);
						vo.parse ();
						temp.Add(vo.id, vo);
					}
				}
			}
			dic = temp;
			analyse();
        }

		public ConfigSkllShopVO getVO(int key)
		{
			if (dic.ContainsKey (key))
			{
				return dic[key];
			}
			return null;
		}
		/// <summary>
		/// This holds the open-only subset and stays null until GetAllTable first runs.
		/// </summary>
		Dictionary<int, ConfigSkllShopVO> dictionary;
        private void analyse()
        {
			
        }
        public void complete()
        {
        }
		/// <summary>
		/// 功能:获取所有技能书信息
		/// </summary>
		public Dictionary<int, ConfigSkllShopVO> GetAllTable()
		{
			if (dictionary == null)
			{
				dictionary = new Dictionary<int, ConfigSkllShopVO>();
				
				foreach (var temp in dic)
				{
					// Only entries whose open field is exactly 1 are kept. Any other value
					// excludes the entry.
					if (temp.Value.open == 1)
					dictionary.Add(temp.Key, temp.Value);
				}
			}
			return dictionary;
		}
    }
}
