/*
 * Loads guardian attribute records by id and indexes them by part id and then level. load fills
 * dic. setGuardianAttributeList builds the two-level index once, and both list and single-record
 * getters call it first so callers need no separate setup. Destroy clears dic only.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BrinoVex;
using System.Linq;
namespace ILGame { 

	/// <summary>
	/// 家族boss守护者属性
	/// </summary>
	public class ConfigFamilyGuardianAttributeMgr : HotSingleton<ConfigFamilyGuardianAttributeMgr>
	{
        private Dictionary<int, ConfigFamilyGuardianAttributeVO> dic;

        /// <summary>
        /// partId to Level to the records for that pair. Lists keep dic's enumeration order, which
        /// is what index positions in getGuardianAttributeVO refer to.
        /// </summary>
        private Dictionary<int, Dictionary<int, List<ConfigFamilyGuardianAttributeVO>>> guardianAttributeVO;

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
            // Records are collected locally and swapped into dic only after the whole file is
            // read. A duplicate id throws and leaves the earlier table.
            Dictionary<int, ConfigFamilyGuardianAttributeVO> _dic = new Dictionary<int, ConfigFamilyGuardianAttributeVO>();
            using (var binary = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigFamilyGuardianAttribute.bin", true))))
            {
                var lenth = binary.ReadInt32();
                for (int i = 0; i < lenth; ++i)
                {
                    var everyLenth = binary.ReadInt32();
                    using (var everyBinary = new BinaryReader(new MemoryStream(binary.ReadBytes(everyLenth))))
                    {
                        var vo = new ConfigFamilyGuardianAttributeVO();
                        vo.readFromBytes(everyBinary);
                        vo.parse();
                        _dic.Add(vo.id, vo);
                    }
                }
            }
            dic = _dic;
            this.analyse();
        }

		public ConfigFamilyGuardianAttributeVO getVO(int key)
		{
			if(dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}


		private void analyse()
		{
        
		}

		public void complete(){
		}
    
        /// <summary>
        /// Builds the index only when it is still null, so repeated calls cost nothing after the
        /// first.
        /// </summary>
        public void setGuardianAttributeList()
        {
            if (guardianAttributeVO == null)
            {
                guardianAttributeVO = new Dictionary<int, Dictionary<int, List<ConfigFamilyGuardianAttributeVO>>>();
                foreach (KeyValuePair<int, ConfigFamilyGuardianAttributeVO> vv in dic)
                {
                    ConfigFamilyGuardianAttributeVO vo = vv.Value;
                    // Creates missing part and level buckets on the fly. Example: records x and y
                    // with part 3, level 2 and z with part 3, level 5 give {3: {2: [x, y], 5:
                    // [z]}}.
                    if (!guardianAttributeVO.ContainsKey(vo.partId))
                    {
                        guardianAttributeVO[vo.partId] = new Dictionary<int, List<ConfigFamilyGuardianAttributeVO>>();
                    }
                    if (!guardianAttributeVO[vo.partId].ContainsKey(vo.Level))
                    {
                        guardianAttributeVO[vo.partId][vo.Level] = new List<ConfigFamilyGuardianAttributeVO>();
                    }
                    guardianAttributeVO[vo.partId][vo.Level].Add(vo);
                }
            }
        }

        /// <summary>
        /// Null when either the part id or the level has no bucket. Otherwise returns the cached
        /// list itself.
        /// </summary>
        public List<ConfigFamilyGuardianAttributeVO> getGuardianAttributeList(int configFamilyGuardianPartId, int level)
        {
            setGuardianAttributeList();
            if (guardianAttributeVO.ContainsKey(configFamilyGuardianPartId) && guardianAttributeVO[configFamilyGuardianPartId].ContainsKey(level))
            {
                return guardianAttributeVO[configFamilyGuardianPartId][level];
            }
            return null;
        }

        /// <summary>
        /// index is a position within the part and level bucket. In the example above, part 3,
        /// level 2, index 1 gives y, and index 2 gives null because it is not below the count of 2.
        /// </summary>
        public ConfigFamilyGuardianAttributeVO getGuardianAttributeVO(int configFamilyGuardianPartId, int level,int index)
        {
            setGuardianAttributeList();
            if (guardianAttributeVO.ContainsKey(configFamilyGuardianPartId) && guardianAttributeVO[configFamilyGuardianPartId].ContainsKey(level) && index < guardianAttributeVO[configFamilyGuardianPartId][level].Count)
            {
                return guardianAttributeVO[configFamilyGuardianPartId][level][index];
            }
            return null;
        }
	}
}
