/*
 * Loads the ConfigNationalMilitaryParadeKu table keyed by id and groups its records by moduleId.
 * analyse rebuilds those groups at the end of every load. getGroup returns one group sorted by
 * sort. The group map is created with the object, so it is empty, never null, before the first
 * load.
 */
namespace ILGame
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using BrinoVex;
    
    public class ConfigNationalMilitaryParadeKuMgr : HotSingleton<ConfigNationalMilitaryParadeKuMgr>
    {
        private Dictionary<int, ConfigNationalMilitaryParadeKuVO> dic;

        public override void Destroy()
        {
            if(dic!=null)
            {
                dic.Clear();
            }
        }


        protected override void Init()
        {
        }

        public void load()
        {
            // Filled locally so that dic and the groups change only after the whole file has
            // parsed.
            Dictionary<int, ConfigNationalMilitaryParadeKuVO> _dic = new Dictionary<int, ConfigNationalMilitaryParadeKuVO>();
            byte[] _bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigNationalMilitaryParadeKu.bin", true);
            
            using (BinaryReader br = new BinaryReader(new MemoryStream(_bytes)))
            {
                int len = br.ReadInt32();
                for(int i=0;i<len;i++)
                {
                    // The per-record length prefix plus a separate reader keeps the outer stream
                    // aligned even when a VO leaves bytes unread.
                    int length = br.ReadInt32();
                    var buffer = br.ReadBytes(length);
                    using (BinaryReader descbr = new BinaryReader(new MemoryStream(buffer)))
                    {
                        ConfigNationalMilitaryParadeKuVO vo = new ConfigNationalMilitaryParadeKuVO();
                        vo.readFromBytes(descbr);
                        vo.parse();
                        _dic.Add(vo.id, vo);
                    }
                }

            }
             
            dic = _dic;
            analyse();
        }

	    public ConfigNationalMilitaryParadeKuVO getVO(int key)
        {
            // Gives null for a missing key.
            return dic.ContainsKey(key)? dic[key]: null;
        }

        //根据分组查询表格表格
        Dictionary<int,List<ConfigNationalMilitaryParadeKuVO>> groupList=new Dictionary<int,List<ConfigNationalMilitaryParadeKuVO>>();
        
        /// <summary>
        /// Returns the cached list for moduleId itself, not a copy, after sorting it in place by
        /// ascending sort; for example, sort values 3, 1, 2 come back as 1, 2, 3. An unknown
        /// moduleId gives null. Any change a caller makes to the list shows up in later calls.
        /// </summary>
        public List<ConfigNationalMilitaryParadeKuVO> getGroup(int moduleId)
        {
            if (groupList.ContainsKey(moduleId))
            {
                //排序
                groupList[moduleId].Sort((a,b)=>a.sort-b.sort);
                return groupList[moduleId];
            }
             
            return null;
        }

        private void analyse()
        {
            // Cleared first so that a second load does not add records to the groups left from the
            // previous table.
            groupList.Clear();
            foreach (var item in dic)
            {
                // Each moduleId gets a list when it first appears. For example, records with
                // moduleId 3, 5 and 3 make two groups: 3 with two records and 5 with one.
                if (!groupList.ContainsKey(item.Value.moduleId))
                {
                    groupList[item.Value.moduleId]=new List<ConfigNationalMilitaryParadeKuVO>();
                }

                groupList[item.Value.moduleId].Add(item.Value);
            }
        }

        public void complete()
        {
        }
    }
}
