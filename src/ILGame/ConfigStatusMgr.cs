/*
 * Reads the ConfigStatus binary table into records keyed by ID and looks them up by that ID. load
 * must run before getVO, because dic is null until then.
 */
using System.Collections.Generic;
using BrinoVex;
using System.IO;

namespace ILGame
{
  	public class ConfigStatusMgr : HotSingleton<ConfigStatusMgr>
    { 
		
		private Dictionary<int, ConfigStatusVO> dic;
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
            Dictionary<int, ConfigStatusVO> temp = new Dictionary<int, ConfigStatusVO>();
			using (BinaryReader br = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigStatus.bin", true)))) {
				// Unlike the tables read with Int32 counts, this table's record count is a 2-byte
				// Int16, so it tops out at 32767. A negative value skips the loop and yields an
				// empty table.
				int count =  br.ReadInt16();
				for (int i = 0; i < count; i++) {
					int byteLen =  br.ReadInt32();
					using (BinaryReader unit = new BinaryReader (new MemoryStream (br.ReadBytes(byteLen)))) {
						ConfigStatusVO vo = new ConfigStatusVO ();
						vo.readFromBytes (unit);
						vo.parse ();
						// The key is the ID field. A repeated ID makes Add throw.
						temp.Add(vo.ID, vo);
					}
				}
			}
			dic = temp;
			analyse();
        }

		public ConfigStatusVO getVO(int key)
		{
			if (dic.ContainsKey (key))
			{
				return dic[key];
			}
			return null;
		}

        private void analyse()
        {
        }
        public void complete()
        {
        }
    }
}
