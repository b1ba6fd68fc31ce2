/*
 * Loads the Manzu table from its binary config into a dictionary keyed by id for getVO, with no
 * further index built. Destroy empties that dictionary but keeps the instance, so getVO afterwards
 * returns null for every key until load runs again.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class ConfigManzuMgr : HotSingleton<ConfigManzuMgr>
    {
        Dictionary<int, ConfigManzuVO> dic;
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
            // Building into a local first means getVO keeps answering from the old table until the
            // whole file has been read.
            var _dic = new Dictionary<int, ConfigManzuVO> ();
		byte[] _bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigManzu.bin");
			using (BinaryReader _reader = new BinaryReader (new MemoryStream (_bytes))) {
				int _rowCount = _reader.ReadInt32 ();
				for (int _row = 0; _row < _rowCount; _row++) {
					int _rowLen = _reader.ReadInt32 ();
					using (BinaryReader _rowReader = new BinaryReader (new MemoryStream (_reader.ReadBytes (_rowLen)))) {
						var _vo = new ConfigManzuVO ();
						_vo.readFromBytes (_rowReader);
						_vo.parse ();
						_dic.Add(_vo.id, _vo);
					}
				}
			}
            dic = _dic;
            analyse();
        }

        public ConfigManzuVO getVO(int key)
        {
            if (dic.ContainsKey(key) == true)
                return dic[key];
			return null;
        }

		private void analyse() {
		}

        public void complete()
        {
        }
    }
}
