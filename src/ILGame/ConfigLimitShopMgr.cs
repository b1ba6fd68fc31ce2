/*
 * Loads the limited shop table by id and, after loading, records every id in a list for
 * getShopIdList. getList hands back a fresh list of all rows. getShopIdList and getVO share the
 * manager's own state, which stays null until load runs.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class ConfigLimitShopMgr : HotSingleton<ConfigLimitShopMgr>
    {
        Dictionary<int, ConfigLimitShopVO> dic;
		List<int> ids;
        
        public override void Destroy()
        {
            if (dic != null)
                dic.Clear();
        }

        protected override void Init()
        {

        }

        public void load()
        {
            var _dic = new Dictionary<int, ConfigLimitShopVO> ();
		byte[] _bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigLimitShop.bin");
			using (BinaryReader _reader = new BinaryReader (new MemoryStream (_bytes))) {
				int _rowCount = _reader.ReadInt32 ();
				for (int _row = 0; _row < _rowCount; _row++) {
					int _rowLen = _reader.ReadInt32 ();
					using (BinaryReader _rowReader = new BinaryReader (new MemoryStream (_reader.ReadBytes (_rowLen)))) {
						var _vo = new ConfigLimitShopVO ();
						_vo.readFromBytes (_rowReader);
						_vo.parse ();
						_dic.Add(_vo.id, _vo);
					}
				}
			}
            dic = _dic;
            analyse();
        }

        public ConfigLimitShopVO getVO(int key)
        {
            if (dic.ContainsKey(key) == true)
                return dic[key];
			return null;
        }

		public List<int> getShopIdList()
		{
			// The caller receives the stored list itself, so changing it changes what later
			// callers get.
			return ids;
		}

		public List<ConfigLimitShopVO> getList()
		{
			// A new list is built on each call, so callers may reorder or trim it without touching
			// dic.
			return new List<ConfigLimitShopVO>(dic.Values);
		}

		private void analyse() {
            // 配置vo分析
            ids = new List<int>();
            foreach (var key in dic.Keys)
            {
                ids.Add(key);
            }
		}

        public void complete()
        {
        }
    }
}
