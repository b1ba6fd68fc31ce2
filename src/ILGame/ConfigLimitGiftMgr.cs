/*
 * Loads the limited gift table from its binary config into a dictionary keyed by each row's id. It
 * serves lookups by id or hands back the whole table. Nothing is derived from the rows, so analyse
 * and complete do nothing.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class ConfigLimitGiftMgr : HotSingleton<ConfigLimitGiftMgr>
    {
        Dictionary<int, ConfigLimitGiftVO> dic;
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
            var _dic = new Dictionary<int, ConfigLimitGiftVO> ();
		// The layout read below is a 32-bit row count, then, for each row, a 32-bit length and
		// that many bytes.
		byte[] _bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigLimitGift.bin");
			using (BinaryReader _reader = new BinaryReader (new MemoryStream (_bytes))) {
				int _rowCount = _reader.ReadInt32 ();
				for (int _row = 0; _row < _rowCount; _row++) {
					int _rowLen = _reader.ReadInt32 ();
					using (BinaryReader _rowReader = new BinaryReader (new MemoryStream (_reader.ReadBytes (_rowLen)))) {
						var _vo = new ConfigLimitGiftVO ();
						_vo.readFromBytes (_rowReader);
						_vo.parse ();
						_dic.Add(_vo.id, _vo);
					}
				}
			}
            dic = _dic;
            analyse();
        }

        public ConfigLimitGiftVO getVO(int key)
        {
            if (dic.ContainsKey(key) == true)
                return dic[key];
			return null;
        }

        private void analyse()
        {
        }

        public void complete()
        {
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so callers that add or remove entries change
        /// what getVO sees. It is null before load.
        /// </summary>
        public Dictionary<int, ConfigLimitGiftVO> getData()
        {
            return dic;
        }
    }
}
