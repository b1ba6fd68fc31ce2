/*
 * Reads the ConfigSign binary table into records keyed by their day field and keeps a second copy
 * of those records sorted by day. load must run first, because dic stays null until then and getVO
 * would throw. load fills dic and then calls analyse, which rebuilds the sorted list that
 * getConfigSignVoList hands out.
 */
using System.Collections.Generic;
using BrinoVex;
using System.IO;

namespace ILGame
{
  	public class ConfigSignMgr : HotSingleton<ConfigSignMgr>
    { 
		/// <summary>
		/// The same list object is cleared and refilled on every load, so a reference taken from
		/// getConfigSignVoList shows the new contents after a reload.
		/// </summary>
		private List<ConfigSignVO> configSignVoList = new List<ConfigSignVO>();
		
		private Dictionary<int, ConfigSignVO> dic;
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
            Dictionary<int, ConfigSignVO> temp = new Dictionary<int, ConfigSignVO>();
			// The layout is an Int32 record count, then for each record an Int32 byte length
			// followed by that many bytes, which the record reads itself. A repeated day makes
			// Dictionary.Add throw, which stops the load before dic is replaced.
			using (BinaryReader br = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigSign.bin", true)))) {
				int count =  br.ReadInt32();
				for (int i = 0; i < count; i++) {
					int byteLen =  br.ReadInt32();
					using (BinaryReader unit = new BinaryReader (new MemoryStream (br.ReadBytes(byteLen)))) {
						ConfigSignVO vo = new ConfigSignVO ();
						vo.readFromBytes (unit);
						vo.parse ();
						temp.Add(vo.day, vo);
					}
				}
			}
			dic = temp;
			analyse();
        }

		public ConfigSignVO getVO(int key)
		{
			if (dic.ContainsKey (key))
			{
				return dic[key];
			}
			return null;
		}

        private void analyse()
        {
			setConfigSignVoList ();
        }
        public void complete()
        {
        }

		private void setConfigSignVoList()
		{
			configSignVoList.Clear ();
			foreach (KeyValuePair<int, ConfigSignVO> kv in dic)
			{
				configSignVoList.Add(kv.Value);
			}
			// The comparison sorts in ascending day order. For example, days 3, 1 and 2 come out
			// as 1, 2, 3.
			configSignVoList.Sort((a, b) => {
				return a.day - b.day;
			});
		}

		public List<ConfigSignVO> getConfigSignVoList()
		{
			return configSignVoList;
		}
    }
}
