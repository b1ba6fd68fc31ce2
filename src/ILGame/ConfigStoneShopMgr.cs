/*
 * Loads the ConfigStoneShop table keyed by id. analyse builds a list of every id, sorted by each
 * record's sort field, which getShopIdList returns. load fills dic and then calls analyse. Before
 * load, getShopIdList returns null and getVO throws.
 */
using System.Collections.Generic;
using BrinoVex;
using System.IO;

namespace ILGame
{
  	public class ConfigStoneShopMgr : HotSingleton<ConfigStoneShopMgr>
    { 
		
		private Dictionary<int, ConfigStoneShopVO> dic;

		/// <summary>
		/// This is replaced by a new list on each analyse call, so earlier references keep the old
		/// order.
		/// </summary>
		private List<int> ids;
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
            Dictionary<int, ConfigStoneShopVO> temp = new Dictionary<int, ConfigStoneShopVO>();
			// The format is an Int32 count, then length-prefixed records. A duplicate id throws
			// and stops the load.
			using (BinaryReader br = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigStoneShop.bin", true)))) {
				int count =  br.ReadInt32();
				for (int i = 0; i < count; i++) {
					int byteLen =  br.ReadInt32();
					using (BinaryReader unit = new BinaryReader (new MemoryStream (br.ReadBytes(byteLen)))) {
						ConfigStoneShopVO vo = new ConfigStoneShopVO ();
						vo.readFromBytes (unit);
						vo.parse ();
						temp.Add(vo.id, vo);
					}
				}
			}
			dic = temp;
			analyse();
        }

		public ConfigStoneShopVO getVO(int key)
		{
			if (dic.ContainsKey (key))
			{
				return dic[key];
			}
			return null;
		}
		
		public List<int> getShopIdList()
		{
			return ids;
		}

        private void analyse()
        {
			ids = new List<int>();
			foreach (int id in dic.Keys)
			{
				ConfigStoneShopVO configStoneShopVo = getVO(id);
				ids.Add(id);
			}
			// Sorts ascending by the sort field. For example, ids 1, 2 and 3 with sort values 30,
			// 10 and 20 become 2, 3, 1.
			ids.Sort((a, b) =>
			{
				ConfigStoneShopVO vo1 = getVO(a);
				ConfigStoneShopVO vo2 = getVO(b);
				return vo1.sort.CompareTo(vo2.sort);
			});
        }
        public void complete()
        {
        }
    }
}
