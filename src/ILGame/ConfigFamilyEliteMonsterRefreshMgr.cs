/*
 * Loads the ConfigFamilyEliteMonsterRefresh table into an id-keyed dictionary and answers lookups
 * by id. load must run before getVO. Destroy empties the dictionary without releasing it.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;
namespace ILGame { 
	/// <summary>
	/// 家族boss刷新管理类
	/// </summary>
	public class ConfigFamilyEliteMonsterRefreshMgr : HotSingleton<ConfigFamilyEliteMonsterRefreshMgr>
	{
		private Dictionary<int, ConfigFamilyEliteMonsterRefreshVO> dic;

		public override void Destroy()
		{
			if (dic != null) {
				dic.Clear();
			}
		} 

		protected override void Init()
		{
		}

        public void load()
        {
            // Built locally and assigned to dic only after every record has parsed. A duplicate id
            // throws from Add and leaves the prior table untouched.
            Dictionary<int, ConfigFamilyEliteMonsterRefreshVO> _dic = new Dictionary<int, ConfigFamilyEliteMonsterRefreshVO>();
            using (var binary = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigFamilyEliteMonsterRefresh.bin", true))))
            {
                // int32 count of records. Each record after it has its own int32 byte length.
                var lenth = binary.ReadInt32();
                for (int i = 0; i < lenth; ++i)
                {
                    var everyLenth = binary.ReadInt32();
                    // Reading each record from its own byte slice keeps the outer stream aligned
                    // even if a record reads less than its length.
                    using (var everyBinary = new BinaryReader(new MemoryStream(binary.ReadBytes(everyLenth))))
                    {
                        var vo = new ConfigFamilyEliteMonsterRefreshVO();
                        vo.readFromBytes(everyBinary);
                        vo.parse();
                        _dic.Add(vo.id, vo);
                    }
                }
            }
            dic = _dic;
            this.analyse();
        }

        public ConfigFamilyEliteMonsterRefreshVO getVO(int key)
        {
            // Returns null when the id is absent.
            if (dic.ContainsKey(key))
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
