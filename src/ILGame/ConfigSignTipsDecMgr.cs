/*
 * Reads the ConfigSignTipsDec binary table into records keyed by id and looks them up by that id.
 * load must run before getVO, because dic is null until load assigns it.
 */
using System.Collections.Generic;
using BrinoVex;
using System.IO;

namespace ILGame
{
  	public class ConfigSignTipsDecMgr : HotSingleton<ConfigSignTipsDecMgr>
    { 
		
		private Dictionary<int, ConfigSignTipsDecVO> dic;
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
            Dictionary<int, ConfigSignTipsDecVO> temp = new Dictionary<int, ConfigSignTipsDecVO>();
			// Each record is length-prefixed and parsed from its own sub-stream, so a record that
			// reads fewer bytes than its length does not shift the next record.
			using (BinaryReader br = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigSignTipsDec.bin", true)))) {
				int count =  br.ReadInt32();
				for (int i = 0; i < count; i++) {
					int byteLen =  br.ReadInt32();
					using (BinaryReader unit = new BinaryReader (new MemoryStream (br.ReadBytes(byteLen)))) {
						ConfigSignTipsDecVO vo = new ConfigSignTipsDecVO ();
						vo.readFromBytes (unit);
						vo.parse ();
						// Dictionary.Add throws on a duplicate id, which stops the load. dic then
						// keeps its earlier contents, since it is only assigned after the loop.
						temp.Add(vo.id, vo);
					}
				}
			}
			dic = temp;
			analyse();
        }

		public ConfigSignTipsDecVO getVO(int key)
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
