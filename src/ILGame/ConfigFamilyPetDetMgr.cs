/*
 * Loads family pet attribute records by id and builds two indexes after each load. levelTypeDict
 * is keyed by level and attribute type, and attrisDict groups records by attribute type. Lookups
 * go by level and type, by an attribute value that falls in a record's range, or by level alone
 * with a full scan. load must run first, because dic starts null.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;
namespace ILGame { 
	/// <summary>
	/// 家族宠物计算属性表
	/// </summary>
	public class ConfigFamilyPetDetMgr : HotSingleton<ConfigFamilyPetDetMgr>
	{
		private Dictionary<int, ConfigFamilyPetDetVO> dic;
        //使用字典来组织表数据
        private Dictionary<string, ConfigFamilyPetDetVO> levelTypeDict = new Dictionary<string, ConfigFamilyPetDetVO>();
        //使用字典组织类型（属性）数据
        private Dictionary<int, List<ConfigFamilyPetDetVO>> attrisDict = new Dictionary<int, List<ConfigFamilyPetDetVO>>();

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
            // Built locally and assigned only after the whole file parses. A duplicate id throws
            // and skips analyse.
            Dictionary<int, ConfigFamilyPetDetVO> _dic = new Dictionary<int, ConfigFamilyPetDetVO>();
            using (var binary = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigFamilyPetDet.bin", true))))
            {
                var lenth = binary.ReadInt32();
                for (int i = 0; i < lenth; ++i)
                {
                    var everyLenth = binary.ReadInt32();
                    using (var everyBinary = new BinaryReader(new MemoryStream(binary.ReadBytes(everyLenth))))
                    {
                        var vo = new ConfigFamilyPetDetVO();
                        vo.readFromBytes(everyBinary);
                        vo.parse();
                        _dic.Add(vo.id, vo);
                    }
                }
            }
            dic = _dic;
            this.analyse();
        }

		public ConfigFamilyPetDetVO getVO(int key)
		{
			if(dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}


		/// <summary>
		/// Both indexes are cleared and rebuilt from dic on every load, so they always match the
		/// current table.
		/// </summary>
		private void analyse()
		{
            levelTypeDict.Clear();
            attrisDict.Clear();
            foreach (ConfigFamilyPetDetVO vv in dic.Values)
            {
                // Key format is levelId_attributeType. Example: levelId 3 and attributeType 12
                // give "3_12". When two records share both values, the indexer keeps the later one
                // in enumeration order.
                string key = string.Format("{0}_{1}", vv.levelId, vv.attributeType);
                levelTypeDict[key] = vv;
                if (!attrisDict.ContainsKey(vv.attributeType))
                {
                    attrisDict.Add(vv.attributeType, new List<ConfigFamilyPetDetVO>());
                }
                // Each attribute-type list keeps dic's enumeration order, which decides which
                // record GetConfigByConsumeId finds first.
                attrisDict[vv.attributeType].Add(vv);
            }
        }

		public void complete(){
		}
    

       /// <summary>
       /// Builds the same key format that analyse uses. Null when neither the index nor the scan
       /// finds a match.
       /// </summary>
       public ConfigFamilyPetDetVO GetConfigByLevelAndType(int levelId, int attributeType)
       {
           string key = string.Format("{0}_{1}", levelId, attributeType);
           if (levelTypeDict.ContainsKey(key))
           {
               return levelTypeDict[key];
           }
           else
           {//没找到对应的，重新遍历一下
               foreach (ConfigFamilyPetDetVO vv in dic.Values)
               {
                   if (vv.levelId == levelId && vv.attributeType == attributeType)
                   {
                       // A record found by the scan is stored under its key, so the next lookup
                       // for that pair skips the loop.
                       levelTypeDict[key] = vv;
                       return vv;
                   }
               }
           }
           return null;
       }

       /// <summary>
       /// attrid selects the attribute-type group, and the first record whose range in
       /// attributeCap[0] contains value is returned. Both ends count. Example: with
       /// attributeCap[0] = {10, 20}, values 10 and 20 match and 21 does not.
       /// </summary>
       public ConfigFamilyPetDetVO GetConfigByConsumeId(int attrid,int value)
       {
           if (attrisDict.ContainsKey(attrid))
           {
               List<ConfigFamilyPetDetVO> ls = attrisDict[attrid];
               for (int k = 0; k < ls.Count; k++)
               {
                   // attributeCap[0][0] is the lower bound and attributeCap[0][1] the upper bound.
                   if (value <= ls[k].attributeCap[0][1]
                       && value >= ls[k].attributeCap[0][0])
                   {
                       return ls[k];
                   }
               }
           }

           return null;
       }

       /// <summary>
       /// Scans all of dic on each call and returns a new list, which is empty rather than null
       /// when nothing has that levelId.
       /// </summary>
       public List<ConfigFamilyPetDetVO> GetConfigsByLevel(int levelId)
       {
           List<ConfigFamilyPetDetVO> ls = new List<ConfigFamilyPetDetVO>();
           foreach (ConfigFamilyPetDetVO vv in dic.Values)
           {
               if (vv.levelId == levelId)
               {
                   ls.Add(vv);
               }
           }
           return ls;
       }
	}
}
