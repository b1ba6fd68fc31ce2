/*
 * Loads the ConfigSocial table keyed by id. It supports direct lookup and a filter by type that
 * scans all records on every call. load must run before either, because dic is null until then.
 */
using System.Collections.Generic;
using BrinoVex;
using System.IO;

namespace ILGame
{
  	public class ConfigSocialMgr : HotSingleton<ConfigSocialMgr>
    { 
		
		private Dictionary<int, ConfigSocialVO> dic;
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
            Dictionary<int, ConfigSocialVO> temp = new Dictionary<int, ConfigSocialVO>();
			// The format is an Int32 count, then length-prefixed records. A duplicate id makes Add
			// throw.
			using (BinaryReader br = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigSocial.bin", true)))) {
				int count =  br.ReadInt32();
				for (int i = 0; i < count; i++) {
					int byteLen =  br.ReadInt32();
					using (BinaryReader unit = new BinaryReader (new MemoryStream (br.ReadBytes(byteLen)))) {
						ConfigSocialVO vo = new ConfigSocialVO ();
						vo.readFromBytes (unit);
						vo.parse ();
						temp.Add(vo.id, vo);
					}
				}
			}
			dic = temp;
			analyse();
        }

		public ConfigSocialVO getVO(int key)
		{
			if (dic.ContainsKey (key))
			{
				return dic[key];
			}
			return null;
		}

		/// <summary>
		/// Each call returns a fresh list, so callers may change it freely. The list is empty, not
		/// null, when no record has the given type. Its order follows the enumeration order of dic.
		/// </summary>
		public List<ConfigSocialVO> getSocialListByType(int type)
		{
			var list = new List<ConfigSocialVO>();
			foreach (var temp in dic.Values)
			{
				if (temp.type == type)
				{
					list.Add(temp);
				}
			}
			return list;
		}

        private void analyse()
        {
        }
        public void complete()
        {
        }
    }
}
