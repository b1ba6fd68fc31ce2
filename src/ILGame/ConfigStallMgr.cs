/*
 * Reads the ConfigStall binary table into records keyed by id and looks them up by that id. load
 * has to run before getVO, because dic is null until load assigns it.
 */
using System.Collections.Generic;
using BrinoVex;
using System.IO;

namespace ILGame
{
  	public class ConfigStallMgr : HotSingleton<ConfigStallMgr>
    { 
		
		private Dictionary<int, ConfigStallVO> dic;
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
            Dictionary<int, ConfigStallVO> temp = new Dictionary<int, ConfigStallVO>();
			// The format is an Int32 count, then one Int32 byte length and that many bytes per
			// record.
			using (BinaryReader br = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigStall.bin", true)))) {
				int count =  br.ReadInt32();
				for (int i = 0; i < count; i++) {
					int byteLen =  br.ReadInt32();
					using (BinaryReader unit = new BinaryReader (new MemoryStream (br.ReadBytes(byteLen)))) {
						ConfigStallVO vo = new ConfigStallVO ();
						vo.readFromBytes (unit);
						vo.parse ();
						// Dictionary.Add throws on a duplicate id. dic is only replaced after
						// every record has been added.
						temp.Add(vo.id, vo);
					}
				}
			}
			dic = temp;
			analyse();
        }

		public ConfigStallVO getVO(int key)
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
