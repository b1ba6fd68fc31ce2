/*
 * Loads the family hurt ranking table by id and keeps a flat list of all its records. load fills
 * dic and then calls analyse, which rebuilds configFamilyHurtVOList from dic on every load. The
 * getter returns that list. Destroy clears dic only.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;
namespace ILGame { 
	/// <summary>
	/// 家族boss最大伤害排名（最大伤害只在家族内部排名）
	/// </summary>
	public class ConfigFamilyHurtMgr : HotSingleton<ConfigFamilyHurtMgr>
	{
		private Dictionary<int, ConfigFamilyHurtVO> dic;

        /// <summary>
        /// Created with the manager, so getConfigFamilyHurtVOList returns an empty list rather than
        /// null before any load.
        /// </summary>
        private List<ConfigFamilyHurtVO> configFamilyHurtVOList = new List<ConfigFamilyHurtVO>();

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
            // A duplicate id throws from Add, and then neither dic nor the list is refreshed,
            // because analyse runs only after the swap.
            Dictionary<int, ConfigFamilyHurtVO> _dic = new Dictionary<int, ConfigFamilyHurtVO>();
            using (var binary = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigFamilyHurt.bin", true))))
            {
                var lenth = binary.ReadInt32();
                for (int i = 0; i < lenth; ++i)
                {
                    var everyLenth = binary.ReadInt32();
                    using (var everyBinary = new BinaryReader(new MemoryStream(binary.ReadBytes(everyLenth))))
                    {
                        var vo = new ConfigFamilyHurtVO();
                        vo.readFromBytes(everyBinary);
                        vo.parse();
                        _dic.Add(vo.id, vo);
                    }
                }
            }
            dic = _dic;
            this.analyse();
        }

		public ConfigFamilyHurtVO getVO(int key)
		{
			if(dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}


		/// <summary>
		/// Must run after dic is assigned, because it reads the new table.
		/// </summary>
		private void analyse()
		{
            setConfigFamilyHurtVOList();
        }

		public void complete(){
		}
    
        private void setConfigFamilyHurtVOList()
        {
            // Clearing first keeps a second load from appending a second copy of every record.
            configFamilyHurtVOList.Clear();
            foreach (KeyValuePair<int, ConfigFamilyHurtVO> vv in dic)
            {
                configFamilyHurtVOList.Add(vv.Value);
            }
        }

        /// <summary>
        /// Returns the same list instance each time. A later load clears and refills it in place,
        /// so any reference a caller holds sees the new contents.
        /// </summary>
        public List<ConfigFamilyHurtVO> getConfigFamilyHurtVOList()
        {
            return configFamilyHurtVOList;
        }
	}
}
