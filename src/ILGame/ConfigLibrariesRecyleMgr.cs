/*
 * Reads the recycle table from its binary config into dic by ID. It indexes the rows with IsUse
 * equal to 1 by Type, then ItemID, for getRecyleVO. Each row is length-prefixed and decoded by its
 * own reader, so a row that is read short still leaves the outer reader at the next row. Both
 * lookups need load to have run first.
 */
using System;
using System.IO;
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class ConfigLibrariesRecyleMgr : HotSingleton<ConfigLibrariesRecyleMgr>
    {
        Dictionary<int, ConfigLibrariesRecyleVO> dic;
		Dictionary<int, Dictionary<int, ConfigLibrariesRecyleVO>> itemList;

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
            var _dic = new Dictionary<int, ConfigLibrariesRecyleVO> ();
		byte[] _bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigLibrariesRecyle.bin");
			using (BinaryReader _reader = new BinaryReader (new MemoryStream (_bytes))) {
				int _rowCount = _reader.ReadInt32 ();
				for (int _row = 0; _row < _rowCount; _row++) {
					int _rowLen = _reader.ReadInt32 ();
					using (BinaryReader _rowReader = new BinaryReader (new MemoryStream (_reader.ReadBytes (_rowLen)))) {
						var _vo = new ConfigLibrariesRecyleVO ();
						_vo.readFromBytes (_rowReader);
						_vo.parse ();
						_dic.Add(_vo.ID, _vo);
					}
				}
			}
            dic = _dic;
            analyse();
        }

        public ConfigLibrariesRecyleVO getVO(int key)
        {
            if (dic.ContainsKey(key) == true)
                return dic[key];
			return null;
        }

		public List<int> getShopIdList()
		{
			return null;
		}

		private void analyse() {
				// 配置vo分析
				itemList = new Dictionary<int, Dictionary<int, ConfigLibrariesRecyleVO>> ();
				foreach (var key in dic.Keys) {
					var vo = getVO (key);
					// Rows with any other IsUse value are left out of itemList but can still be
					// reached through getVO.
					if (vo.IsUse == 1) {
						if (!itemList.ContainsKey (vo.Type)) {
							itemList [vo.Type] = new Dictionary<int, ConfigLibrariesRecyleVO> ();
						}
						itemList [vo.Type] [vo.ItemID] = vo;
					}
				}
		}

		/// <summary>
		/// Returns null when the type has no enabled rows or the id is not among them. An id that
		/// repeats within a type resolves to the row enumerated last.
		/// </summary>
		public ConfigLibrariesRecyleVO getRecyleVO(int type, int id)
		{
			if (itemList.ContainsKey (type)) {
				if (itemList [type].ContainsKey (id))
					return itemList [type] [id];
			}
			return null;
		}

        public void complete()
        {
        }
    }
}
