/*
 * Loads the ConfigSkin table keyed by id. It offers two filtered views, both restricted to entries
 * with canPreview equal to 1: type 0 entries in GetRoleSkinDic and type 1 entries in
 * GetRoleAuraDic. Each view is filled from dic on first use and cached in its own dictionary. load
 * must run before any lookup or view call.
 */
using System.Collections.Generic;
using BrinoVex;
using System.IO;

namespace ILGame
{
  	public class ConfigSkinMgr : HotSingleton<ConfigSkinMgr>
    { 
		
		private Dictionary<int, ConfigSkinVO> dic;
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
            Dictionary<int, ConfigSkinVO> temp = new Dictionary<int, ConfigSkinVO>();
			// The format is an Int32 count, then length-prefixed records, each parsed from its own
			// stream.
			using (BinaryReader br = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigSkin.bin", true)))) {
				int count =  br.ReadInt32();
				for (int i = 0; i < count; i++) {
					int byteLen =  br.ReadInt32();
					using (BinaryReader unit = new BinaryReader (new MemoryStream (br.ReadBytes(byteLen)))) {
						ConfigSkinVO vo = new ConfigSkinVO ();
						vo.readFromBytes (unit);
						vo.parse ();
						temp.Add(vo.id, vo);
					}
				}
			}
			dic = temp;
			analyse();
        }

		public ConfigSkinVO getVO(int key)
		{
			if (dic.ContainsKey (key))
			{
				return dic[key];
			}
			return null;
		}
		/// <summary>
		/// 获取角色皮肤
		/// </summary>
		private Dictionary<int, ConfigSkinVO> roleSkinDic = new Dictionary<int, ConfigSkinVO>();
		/// <summary>
		/// 获取角色灵气
		/// </summary>
		private Dictionary<int, ConfigSkinVO> roleAuraDic = new Dictionary<int, ConfigSkinVO>();
		/// <summary>
		/// The cache is filled at most once while it is non-empty, so a later load does not change
		/// it. If nothing matches, the loop reruns on every call and returns the same empty
		/// dictionary.
		/// </summary>
		public Dictionary<int, ConfigSkinVO> GetRoleSkinDic()
		{
			if (roleSkinDic.Count > 0)
			{
				return roleSkinDic;
			}
			
			foreach (KeyValuePair<int, ConfigSkinVO> kv in dic)
			{
				// Entries must satisfy both conditions. For example, an entry with type 0 and
				// canPreview 0 is left out of both views.
				if (kv.Value.type == 0 && kv.Value.canPreview == 1)
				{
					roleSkinDic.Add(kv.Key, kv.Value);
				}
			}
			return roleSkinDic;
		}
		
		/// <summary>
		/// This uses the same fill-once caching as GetRoleSkinDic, but selects type 1 entries.
		/// </summary>
		public Dictionary<int, ConfigSkinVO> GetRoleAuraDic()
		{
			if (roleAuraDic.Count > 0)
			{
				return roleAuraDic;
			}
			
			foreach (KeyValuePair<int, ConfigSkinVO> kv in dic)
			{
				if (kv.Value.type == 1 && kv.Value.canPreview == 1)
				{
					roleAuraDic.Add(kv.Key, kv.Value);
				}
			}
			return roleAuraDic;
		}

        private void analyse()
        {
        }
        public void complete()
        {
        }
    }
}
