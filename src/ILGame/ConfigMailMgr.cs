/*
 * Loads mail rows into a dictionary keyed by id. Single rows are looked up through getVO and the
 * whole table is exposed through Dic. No derived index is kept, so analyse and complete do
 * nothing.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class ConfigMailMgr : HotSingleton<ConfigMailMgr>
    {
        Dictionary<int, ConfigMailVO> dic;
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
            var _dic = new Dictionary<int, ConfigMailVO> ();
		byte[] _bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigMail.bin");
			using (BinaryReader _reader = new BinaryReader (new MemoryStream (_bytes))) {
				int _rowCount = _reader.ReadInt32 ();
				for (int _row = 0; _row < _rowCount; _row++) {
					int _rowLen = _reader.ReadInt32 ();
					using (BinaryReader _rowReader = new BinaryReader (new MemoryStream (_reader.ReadBytes (_rowLen)))) {
						var _vo = new ConfigMailVO ();
						_vo.readFromBytes (_rowReader);
						_vo.parse ();
						// A duplicate id in the file makes Add throw. Because dic is assigned only
						// after the loop, the previously loaded table stays in use.
						_dic.Add(_vo.id, _vo);
					}
				}
			}
            dic = _dic;
            analyse();
        }

        public ConfigMailVO getVO(int key)
        {
            if (dic.ContainsKey(key) == true)
                return dic[key];
			return null;
        }

        /// <summary>
        /// The getter hands out the live dictionary, so edits through it change getVO results. It
        /// is null until load runs.
        /// </summary>
        public Dictionary<int,ConfigMailVO> Dic
        {
            get { return dic; }
        }

		private void analyse() {
		}

        public void complete()
        {
        }
    }
}
