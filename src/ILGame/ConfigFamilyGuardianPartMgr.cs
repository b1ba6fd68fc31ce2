/*
 * Loads guardian part records by id and sorts them into two GuardianPartsType groups by id range.
 * load fills dic. The first getGuardianPartDicList call builds guardianPartDic, and later calls
 * reuse it. Destroy clears dic only.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;
namespace ILGame { 
	/// <summary>
	/// 家族boss守护分类
	/// </summary>
	public class ConfigFamilyGuardianPartMgr : HotSingleton<ConfigFamilyGuardianPartMgr>
	{
        private Dictionary<int, ConfigFamilyGuardianPartVO> dic;

        /// <summary>
        /// GuardianPartsType value, as int, to the part records in that group. It is null until the
        /// first getGuardianPartDicList call.
        /// </summary>
        private Dictionary<int, List<ConfigFamilyGuardianPartVO>> guardianPartDic;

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
			// Assembled locally and swapped into dic only after a full, duplicate-free read.
			Dictionary<int, ConfigFamilyGuardianPartVO> _dic = new Dictionary<int, ConfigFamilyGuardianPartVO>();
			using (var binary = new BinaryReader(new MemoryStream (ConfigMgr.Ins.LoadBytesConfig("data/ConfigFamilyGuardianPart.bin",true))))
			{
				var lenth=binary.ReadInt32();
				for (int i=0;i<lenth;++i)
				{
					var everyLenth=binary.ReadInt32();
					using (var everyBinary = new BinaryReader(new MemoryStream (binary.ReadBytes(everyLenth))))
					{
						var vo=new ConfigFamilyGuardianPartVO();
						vo.readFromBytes(everyBinary);
						vo.parse();
						_dic.Add(vo.id,vo);
					}
				}
			}
			dic = _dic;
			this.analyse ();
		}

		public ConfigFamilyGuardianPartVO getVO(int key)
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
        /// index is a GuardianPartsType value cast to int. Any other value returns null. The
        /// returned list is the cached instance.
        /// </summary>
        public List<ConfigFamilyGuardianPartVO> getGuardianPartDicList(int index)
        {
            if (guardianPartDic == null)
            {
                guardianPartDic = new Dictionary<int, List<ConfigFamilyGuardianPartVO>>();
                // Both groups are created before the loop, so they exist even when no id falls in
                // their range and come back as empty lists rather than null.
                guardianPartDic[(int)GuardianPartsType.Way1] = new List<ConfigFamilyGuardianPartVO>();
                guardianPartDic[(int)GuardianPartsType.Way2] = new List<ConfigFamilyGuardianPartVO>();
                foreach (KeyValuePair<int, ConfigFamilyGuardianPartVO> vv in dic)
                {
                    // Ids below 20 go to Way1 and all others to Way2. Example: ids 1 and 19 land
                    // in Way1, and 20 and 35 in Way2.
                    if (vv.Key < 20)
                    {
                        guardianPartDic[(int)GuardianPartsType.Way1].Add(vv.Value);
                    }
                    else
                    {
                        guardianPartDic[(int)GuardianPartsType.Way2].Add(vv.Value);
                    }
                }
            }
            if (guardianPartDic.ContainsKey(index))
            {
                return guardianPartDic[index];
            }
            return null;
        }
	}
}
