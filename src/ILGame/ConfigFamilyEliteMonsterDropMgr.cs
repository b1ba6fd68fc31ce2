/*
 * Loads the drop table keyed by id and groups its records by bossLevel on demand. load fills dic.
 * The first getFamilyEliteMonsterDropList call builds eliteMonsterDropDic from dic, and every
 * later call reads that grouping. Destroy clears only dic.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;
namespace ILGame { 
	/// <summary>
	/// 家族boss掉落管理类
	/// </summary>
	public class ConfigFamilyEliteMonsterDropMgr : HotSingleton<ConfigFamilyEliteMonsterDropMgr>
	{
        private Dictionary<int, ConfigFamilyEliteMonsterDropVO> dic;
        /// <summary>
        /// bossLevel to the records with that level. It is built lazily and stays null before the
        /// first lookup.
        /// </summary>
        private Dictionary<int, List<ConfigFamilyEliteMonsterDropVO>> eliteMonsterDropDic;

        public override void Destroy()
		{
			if (dic != null) {
				dic.Clear();
			}
		} 

		protected override void Init()
		{
		}

		public void load ()
		{
			// A duplicate id in the file makes Add throw before dic is reassigned, so the old
			// table survives a failed load.
			Dictionary<int, ConfigFamilyEliteMonsterDropVO> _dic = new Dictionary<int, ConfigFamilyEliteMonsterDropVO>();
			using (var binary = new BinaryReader(new MemoryStream (ConfigMgr.Ins.LoadBytesConfig("data/ConfigFamilyEliteMonsterDrop.bin",true))))
			{
				var lenth=binary.ReadInt32();
				for (int i=0;i<lenth;++i)
				{
					var everyLenth=binary.ReadInt32();
					using (var everyBinary = new BinaryReader(new MemoryStream (binary.ReadBytes(everyLenth))))
					{
						var vo=new ConfigFamilyEliteMonsterDropVO();
						vo.readFromBytes(everyBinary);
						vo.parse();
						_dic.Add(vo.id,vo);
					}
				}
			}
			dic = _dic;
			this.analyse ();
		}

		public ConfigFamilyEliteMonsterDropVO getVO(int key)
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
        /// Returns the shared cached list for bossLevel, or null when no record has that level.
        /// </summary>
        public List<ConfigFamilyEliteMonsterDropVO> getFamilyEliteMonsterDropList(int bossLevel)
        {
            // The grouping is built once, from whatever dic holds at the first call. Example:
            // levels 10, 10 and 20 produce two buckets, 10 with two entries and 20 with one.
            if (eliteMonsterDropDic == null)
            {
                eliteMonsterDropDic = new Dictionary<int, List<ConfigFamilyEliteMonsterDropVO>>();
                foreach (KeyValuePair<int, ConfigFamilyEliteMonsterDropVO> vv in dic)
                {
                    if (!eliteMonsterDropDic.ContainsKey(vv.Value.bossLevel))
                    {
                        eliteMonsterDropDic[vv.Value.bossLevel] = new List<ConfigFamilyEliteMonsterDropVO>();
                    }
                    eliteMonsterDropDic[vv.Value.bossLevel].Add(vv.Value);
                }
            }
            if (eliteMonsterDropDic.ContainsKey(bossLevel))
            {
                return eliteMonsterDropDic[bossLevel];
            }
            return null;
        }
	}
}
