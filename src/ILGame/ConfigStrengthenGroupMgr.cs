/*
 * Reads the ConfigStrengthenGroup binary table into records keyed by ID and looks them up by that
 * ID. load must run before getVO, because dic is null until load assigns it.
 */
using System.Collections.Generic;
using BrinoVex;
using System.IO;

namespace ILGame
{
  	public class ConfigStrengthenGroupMgr : HotSingleton<ConfigStrengthenGroupMgr>
    { 
		
		private Dictionary<int, ConfigStrengthenGroupVO> dic;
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
            Dictionary<int, ConfigStrengthenGroupVO> temp = new Dictionary<int, ConfigStrengthenGroupVO>();
			// The format is an Int32 count, then one Int32 byte length and that many bytes per
			// record, each parsed from its own stream.
			using (BinaryReader br = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigStrengthenGroup.bin", true)))) {
				int count =  br.ReadInt32();
				for (int i = 0; i < count; i++) {
					int byteLen =  br.ReadInt32();
					using (BinaryReader unit = new BinaryReader (new MemoryStream (br.ReadBytes(byteLen)))) {
						ConfigStrengthenGroupVO vo = new ConfigStrengthenGroupVO ();
						vo.readFromBytes (unit);
						vo.parse ();
						// The key is the ID field. A repeated ID makes Add throw, and dic keeps
						// its earlier value.
						temp.Add(vo.ID, vo);
					}
				}
			}
			dic = temp;
			analyse();
        }

		public ConfigStrengthenGroupVO getVO(int key)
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
