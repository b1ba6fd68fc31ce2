/*
 * Loads map rows by ID and resolves a map id to its mapPrefab value. The row count at the start of
 * this file is read as a 16-bit integer, unlike the 32-bit row lengths that follow. The loader and
 * whatever writes the file have to agree on that width.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class ConfigMapMgr : HotSingleton<ConfigMapMgr>
    {
        Dictionary<int, ConfigMapVO> dic;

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
            var _dic = new Dictionary<int, ConfigMapVO> ();
		byte[] _bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigMap.bin");
			using (BinaryReader _reader = new BinaryReader (new MemoryStream (_bytes))) {
				// ReadInt16 is signed, so a stored count above 32767 comes out negative and the
				// loop reads no rows.
				int _rowCount = _reader.ReadInt16 ();
				for (int _row = 0; _row < _rowCount; _row++) {
					int _rowLen = _reader.ReadInt32 ();
					using (BinaryReader _rowReader = new BinaryReader (new MemoryStream (_reader.ReadBytes (_rowLen)))) {
						var _vo = new ConfigMapVO ();
						_vo.readFromBytes (_rowReader);
						_vo.parse ();
						_dic.Add(_vo.ID, _vo);
					}
				}
			}
            dic = _dic;
            analyse();
        }

        public ConfigMapVO getVO(int key)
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

        public string getMapPrefab(int mapId)
        {
            ConfigMapVO vo = getVO(mapId);
            // An unknown map id gives null, not an empty string, so callers must check the result
            // before use.
            if (vo == null) return null;
            return vo.mapPrefab;
        }
	}
}
