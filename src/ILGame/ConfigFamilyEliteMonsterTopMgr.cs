/*
 * Loads the ConfigFamilyEliteMonsterTop table by id and can also expose every record as one flat
 * list. load fills dic. The first getEliteMonsterTopVOList call copies dic's values into
 * eliteMonsterTopVOList, and later calls return that same list. Destroy clears only dic.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;
namespace ILGame { 
	/// <summary>
	/// 家族boss排名管理类
	/// </summary>
	public class ConfigFamilyEliteMonsterTopMgr : HotSingleton<ConfigFamilyEliteMonsterTopMgr>
	{
        private Dictionary<int, ConfigFamilyEliteMonsterTopVO> dic;

        /// <summary>
        /// Flat copy of dic's values. It is null until getEliteMonsterTopVOList first runs.
        /// </summary>
        private List<ConfigFamilyEliteMonsterTopVO> eliteMonsterTopVOList;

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
            // A duplicate id makes Add throw before the swap into dic.
            Dictionary<int, ConfigFamilyEliteMonsterTopVO> _dic = new Dictionary<int, ConfigFamilyEliteMonsterTopVO>();
            using (var binary = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigFamilyEliteMonsterTop.bin", true))))
            {
                var lenth = binary.ReadInt32();
                for (int i = 0; i < lenth; ++i)
                {
                    var everyLenth = binary.ReadInt32();
                    using (var everyBinary = new BinaryReader(new MemoryStream(binary.ReadBytes(everyLenth))))
                    {
                        var vo = new ConfigFamilyEliteMonsterTopVO();
                        vo.readFromBytes(everyBinary);
                        vo.parse();
                        _dic.Add(vo.id, vo);
                    }
                }
            }
            dic = _dic;
            this.analyse();
        }

        public ConfigFamilyEliteMonsterTopVO getVO(int key)
        {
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

        /// <summary>
        /// Returns the same list instance on every call, so caller edits persist. Its order is
        /// dic's enumeration order, not sorted by any field.
        /// </summary>
        public List<ConfigFamilyEliteMonsterTopVO> getEliteMonsterTopVOList()
        {
            // Filled only while null, which means the first call. After that it is never rebuilt
            // from dic.
            if (eliteMonsterTopVOList == null)
            {
                eliteMonsterTopVOList = new List<ConfigFamilyEliteMonsterTopVO>();
                foreach (KeyValuePair<int, ConfigFamilyEliteMonsterTopVO> vv in dic)
                {
                    eliteMonsterTopVOList.Add(vv.Value);
                }
            }
            return eliteMonsterTopVOList;
        }

	}
}
