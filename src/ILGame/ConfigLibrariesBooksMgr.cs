/*
 * Loads a binary table of book records into a dictionary keyed by ID. It then builds a second
 * index of only the rows whose IsUse is 1, nested by Type and then ItemID. load must run before
 * getVO or getRecyleVO, because both fields stay null until then. The file starts with a 32-bit
 * row count, and each row is a 32-bit length followed by that many bytes, which the VO reads and
 * then parses.
 */
using System;
using System.IO;
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class ConfigLibrariesBooksMgr : HotSingleton<ConfigLibrariesBooksMgr>
    {
        Dictionary<int, ConfigLibrariesBooksVO> dic;
		Dictionary<int, Dictionary<int, ConfigLibrariesBooksVO>> itemList;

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
            // Rows go into a local dictionary and replace dic only after every row has been read,
            // so a throw partway through leaves the earlier table in place.
            var _dic = new Dictionary<int, ConfigLibrariesBooksVO> ();
		byte[] _bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigLibrariesBooks.bin");
			using (BinaryReader _reader = new BinaryReader (new MemoryStream (_bytes))) {
				int _rowCount = _reader.ReadInt32 ();
				for (int _row = 0; _row < _rowCount; _row++) {
					int _rowLen = _reader.ReadInt32 ();
					// The row is cut to its stated length before the VO reads it, so a VO that
					// reads fewer bytes does not shift the rows after it.
					using (BinaryReader _rowReader = new BinaryReader (new MemoryStream (_reader.ReadBytes (_rowLen)))) {
						var _vo = new ConfigLibrariesBooksVO ();
						_vo.readFromBytes (_rowReader);
						_vo.parse ();
						_dic.Add(_vo.ID, _vo);
					}
				}
			}
            dic = _dic;
            analyse();
        }

        public ConfigLibrariesBooksVO getVO(int key)
        {
            if (dic.ContainsKey(key) == true)
                return dic[key];
			return null;
        }

		private void analyse() {
				// 配置vo分析
				itemList = new Dictionary<int, Dictionary<int, ConfigLibrariesBooksVO>> ();
				foreach (var key in dic.Keys) {
					var vo = getVO (key);
                if (vo.IsUse == 1)
                {
                    if (!itemList.ContainsKey(vo.Type))
                    {
                        itemList[vo.Type] = new Dictionary<int, ConfigLibrariesBooksVO>();
                    }
                    // Because this assigns by indexer, a later enabled row with the same Type and
                    // ItemID replaces the earlier one, following dictionary enumeration order.
                    itemList[vo.Type][vo.ItemID] = vo;
                }
            }
		}

		public ConfigLibrariesBooksVO getRecyleVO(int type, int id)
		{
			if (itemList.ContainsKey(type))
			{
				if (itemList[type].ContainsKey(id))
				{
					return itemList[type][id];
				}
			}
			return null;
		}

        public void complete()
        {
        }
    }
}
