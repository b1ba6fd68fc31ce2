/*
 * Loads the family pet table by id and keeps the ids in ascending order so MaxLevel can read the
 * largest one. load fills dic and then calls analyse to rebuild listLevel. Because listLevel is
 * null until then, MaxLevel needs load to have run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BrinoVex;
using System.Linq;
namespace ILGame { 

	/// <summary>
	/// 家族宠物表
	/// </summary>
	public class ConfigFamilyPetMgr : HotSingleton<ConfigFamilyPetMgr>
	{
		private Dictionary<int, ConfigFamilyPetVO> dic;

        /// <summary>
        /// Every key of dic, sorted ascending, rebuilt on each load.
        /// </summary>
        private List<int> listLevel;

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
            // Assembled locally and swapped in only after a full read. A duplicate id throws
            // before the swap.
            Dictionary<int, ConfigFamilyPetVO> _dic = new Dictionary<int, ConfigFamilyPetVO>();
            using (var binary = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigFamilyPet.bin", true))))
            {
                var lenth = binary.ReadInt32();
                for (int i = 0; i < lenth; ++i)
                {
                    var everyLenth = binary.ReadInt32();
                    using (var everyBinary = new BinaryReader(new MemoryStream(binary.ReadBytes(everyLenth))))
                    {
                        var vo = new ConfigFamilyPetVO();
                        vo.readFromBytes(everyBinary);
                        vo.parse();
                        _dic.Add(vo.id, vo);
                    }
                }
            }
            dic = _dic;
            this.analyse();
        }

		public ConfigFamilyPetVO getVO(int key)
		{
			if(dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}

        /// <summary>
        /// The largest record id, or 0 when the table is empty. Example: ids 3, 1 and 7 sort to 1,
        /// 3, 7, giving 7.
        /// </summary>
        public int MaxLevel
        {
            get
            {
                if (listLevel.Count <= 0)
                {
                    return 0;
                }
                return listLevel[listLevel.Count - 1];
            }
        }
		private void analyse()
		{
            // A new list is taken from the keys and sorted on every load, so MaxLevel follows the
            // latest table.
            listLevel = dic.Keys.ToList<int>();
            listLevel.Sort();
        }

		public void complete(){
		}
	}
}
