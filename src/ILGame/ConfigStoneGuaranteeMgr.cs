/*
 * Reads the ConfigStoneGuarantee binary table into records keyed by ID. getVO looks up a single
 * record, and getList hands out all records. load must run first, because dic is null until then.
 */
using System.Collections.Generic;
using BrinoVex;
using System.IO;

namespace ILGame
{
  	public class ConfigStoneGuaranteeMgr : HotSingleton<ConfigStoneGuaranteeMgr>
    { 
		
		private Dictionary<int, ConfigStoneGuaranteeVO> dic;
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
            Dictionary<int, ConfigStoneGuaranteeVO> temp = new Dictionary<int, ConfigStoneGuaranteeVO>();
			// The format is an Int32 count, then length-prefixed records.
			using (BinaryReader br = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigStoneGuarantee.bin", true)))) {
				int count =  br.ReadInt32();
				for (int i = 0; i < count; i++) {
					int byteLen =  br.ReadInt32();
					using (BinaryReader unit = new BinaryReader (new MemoryStream (br.ReadBytes(byteLen)))) {
						ConfigStoneGuaranteeVO vo = new ConfigStoneGuaranteeVO ();
						vo.readFromBytes (unit);
						vo.parse ();
						// The key is the ID field. A repeated ID makes Add throw, which leaves dic
						// unassigned for this load.
						temp.Add(vo.ID, vo);
					}
				}
			}
			dic = temp;
			analyse();
        }

		public ConfigStoneGuaranteeVO getVO(int key)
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

		/// <summary>
		/// Returns a new list on every call, so callers can change it without affecting dic. The
		/// order follows dic's enumeration order.
		/// </summary>
		public List<ConfigStoneGuaranteeVO> getList()
		{
			return new List<ConfigStoneGuaranteeVO>(dic.Values);
		}
		
    }
}
