using System.Collections.Generic;
using BrinoVex;
using System.IO;

namespace ILGame
{
  	/// <summary>
  	/// Loads the ConfigSpoilsWar table keyed by id and builds an ordered id list of the entries
  	/// whose isShow field is 1. load fills dic and then calls analyse, which replaces the id list
  	/// with a new one. Until load runs, getShopIdList returns null and getVO throws.
  	/// </summary>
  	public class ConfigSpoilsWarMgr : HotSingleton<ConfigSpoilsWarMgr>
    { 
		
		private Dictionary<int, ConfigSpoilsWarVO> dic;

		/// <summary>
		/// Each analyse call assigns a new list, so a list taken before a reload keeps the old ids.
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
            Dictionary<int, ConfigSpoilsWarVO> temp = new Dictionary<int, ConfigSpoilsWarVO>();
			// The format is an Int32 count, then length-prefixed records. A duplicate id throws
			// and stops the load.
			using (BinaryReader br = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigSpoilsWar.bin", true)))) {
				int count =  br.ReadInt32();
				for (int i = 0; i < count; i++) {
					int byteLen =  br.ReadInt32();
					using (BinaryReader unit = new BinaryReader (new MemoryStream (br.ReadBytes(byteLen)))) {
						ConfigSpoilsWarVO vo = new ConfigSpoilsWarVO ();
						vo.readFromBytes (unit);
						vo.parse ();
						temp.Add(vo.id, vo);
					}
				}
			}
			dic = temp;
			analyse();
        }

		public ConfigSpoilsWarVO getVO(int key)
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
				ConfigSpoilsWarVO ConfigSpoilsWarvo = getVO(id);
				// Entries with isShow other than 1 are left out of the list but can still be
				// fetched through getVO.
				if (ConfigSpoilsWarvo.isShow == 1)
				{
					ids.Add(id);
				}
			}
			// Sorts ascending by each entry's index field. For example, ids 10, 11 and 12 with
			// index values 3, 1 and 2 end up as 11, 12, 10.
			ids.Sort((a, b) =>
			{
				ConfigSpoilsWarVO vo1 = getVO(a);
				ConfigSpoilsWarVO vo2 = getVO(b);
				return vo1.index.CompareTo(vo2.index);
			});
        }
        public void complete()
        {
        }
    }
}
