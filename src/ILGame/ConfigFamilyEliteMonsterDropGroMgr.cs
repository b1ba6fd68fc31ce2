/*
 * Loads the drop-group table keyed by id, then groups those records by LibraryId on request. load
 * fills dic. The first call to getMonsterDropGroList builds monsterDropGroDic from dic, and later
 * calls read that grouping. Destroy clears dic only.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;
namespace ILGame { 
	/// <summary>
	/// 家族boss怪物掉落组管理类
	/// </summary>
	public class ConfigFamilyEliteMonsterDropGroMgr : HotSingleton<ConfigFamilyEliteMonsterDropGroMgr>
	{
		private Dictionary<int, ConfigFamilyEliteMonsterDropGroVO> dic;

        /// <summary>
        /// LibraryId to every record carrying that LibraryId. It is null until
        /// getMonsterDropGroList first runs.
        /// </summary>
        private Dictionary<int, List<ConfigFamilyEliteMonsterDropGroVO>> monsterDropGroDic;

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
			Dictionary<int, ConfigFamilyEliteMonsterDropGroVO> _dic = new Dictionary<int, ConfigFamilyEliteMonsterDropGroVO>();
			// The file starts with an int32 record count. Each record follows as an int32 byte
			// length and then that many bytes.
			using (var binary = new BinaryReader(new MemoryStream (ConfigMgr.Ins.LoadBytesConfig("data/ConfigFamilyEliteMonsterDropGro.bin",true))))
			{
				var lenth=binary.ReadInt32();
				for (int i=0;i<lenth;++i)
				{
					var everyLenth=binary.ReadInt32();
					using (var everyBinary = new BinaryReader(new MemoryStream (binary.ReadBytes(everyLenth))))
					{
						var vo=new ConfigFamilyEliteMonsterDropGroVO();
						vo.readFromBytes(everyBinary);
						vo.parse();
						_dic.Add(vo.id,vo);
					}
				}
			}
			dic = _dic;
			this.analyse ();
		}

		public ConfigFamilyEliteMonsterDropGroVO getVO(int key)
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
        /// The returned list is the cached one, so changes a caller makes to it show up in later
        /// calls. Null means no record has that LibraryId.
        /// </summary>
        public List<ConfigFamilyEliteMonsterDropGroVO> getMonsterDropGroList(int libraryId)
        {
            // The grouping is built only while the field is null, which happens on the first call.
            // Example: records a, b and c with LibraryId 5, 5 and 7 give {5: [a, b], 7: [c]}, in
            // dic's enumeration order.
            if (monsterDropGroDic == null)
            {
                monsterDropGroDic = new Dictionary<int, List<ConfigFamilyEliteMonsterDropGroVO>>();
                foreach (KeyValuePair<int, ConfigFamilyEliteMonsterDropGroVO> vv in dic)
                {
                    ConfigFamilyEliteMonsterDropGroVO vo = vv.Value;
                    if (!monsterDropGroDic.ContainsKey(vo.LibraryId))
                    {
                        monsterDropGroDic[vo.LibraryId] = new List<ConfigFamilyEliteMonsterDropGroVO>();
                    }
                    monsterDropGroDic[vo.LibraryId].Add(vv.Value);
                }
            }
            if (monsterDropGroDic.ContainsKey(libraryId))
            {
                return monsterDropGroDic[libraryId];
            }
            return null;
        }

	}
}
