/*
 * Loads the identify table from a binary config keyed by id. It then arranges the rows with isUse
 * equal to 1 into a two-level menu: treeIndex[0] picks the main entry and treeIndex[1] picks the
 * sub entry. analyse rebuilds the menu index and the main-menu id list on every load. The menu
 * getters read those collections, so they need load to have run first. Destroy clears only dic.
 */
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigIdentifyMgr : HotSingleton<ConfigIdentifyMgr>
    {
        private Dictionary<int, ConfigIdentifyVO> dic;
        /// <summary>
        /// Maps a main menu id to a map from sub menu id to its row. It is public and replaced on
        /// each load.
        /// </summary>
        public Dictionary<int, Dictionary<int, ConfigIdentifyVO>> identifymMenuDic;//鉴定菜单
        public override void Destroy()
        {
            if (dic!=null)
            {
                dic.Clear();
            }
        }

        protected override void Init()
        {
        }

        public void load()
        {
            Dictionary<int, ConfigIdentifyVO> dictionary=new Dictionary<int, ConfigIdentifyVO>();
            using (System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigIdentify.bin",isBin: true))))
            {
                // The stream holds an int32 row count, then for each row an int32 length and that
                // many bytes.
                int num = binaryReader.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    int count = binaryReader.ReadInt32();
                    // Each row is parsed from its own reader, so the outer stream always advances
                    // by the length prefix.
                    using (System.IO.BinaryReader binaryReader2 = new System.IO.BinaryReader(new System.IO.MemoryStream(binaryReader.ReadBytes(count))))
                    {
                        ConfigIdentifyVO cvo = new ConfigIdentifyVO();
                        cvo.readFromBytes(binaryReader2);
                        cvo.parse();
                        // A repeated id throws, and dic keeps its old contents because it is
                        // assigned only after the loop.
                        dictionary.Add(cvo.id, cvo);
                    }
                }
            }
            dic=dictionary;
            analyse();
        }

        public ConfigIdentifyVO getVO(int key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }

        private void analyse()
        {
            setDicData();
        }

        public void complete()
        {
        }
        /// <summary>
        /// Main menu ids in the order each one first appears while walking dic.
        /// </summary>
        private List<int> m_IdentifymainMenuList;//鉴定一级菜单列表
        /// <summary>
        /// A single list reused by every getSubMenuList call.
        /// </summary>
        private List<int> m_subMenuList;//下级菜单
        /// <summary>
        /// 获得一级菜单
        /// </summary>
        public List<int> getMainMenuList()
        {
            return m_IdentifymainMenuList;
        }
        /// <summary>
        /// 获得二级菜单
        /// </summary>
        public List<int> getSubMenuList(int mainID)
        {
            // Each call clears and refills the same list instance. A list returned earlier
            // therefore changes contents on the next call, and callers that keep it must copy it.
            if (m_subMenuList == null)
            {
                m_subMenuList = new List<int>();
                
            }
            m_subMenuList.Clear();
            if (identifymMenuDic.ContainsKey(mainID))
            {
                // The sub ids come out in the inner dictionary's enumeration order. The list stays
                // empty for an unknown main id.
                m_subMenuList.AddRange(identifymMenuDic[mainID].Keys);
            }
            return m_subMenuList;
        }
        /// <summary>
        /// 获得鉴定指定一级菜单和二级菜单的配置
        /// </summary>
        public ConfigIdentifyVO getComposeList(int mainID, int subID)
        {
            // Returns null when either level is missing, so callers can treat a missing main id
            // and a missing sub id the same way.
            if (identifymMenuDic.ContainsKey(mainID))
            {
                if (identifymMenuDic[mainID].ContainsKey(subID))
                {
                    return identifymMenuDic[mainID][subID];
                }
                else
                {
                    return null;
                }
            }
            return null;
        }
        private void setDicData()
        {

            // New collections on each call, so rows from a previous load do not remain.
            identifymMenuDic = new Dictionary<int, Dictionary<int, ConfigIdentifyVO>>();
            m_IdentifymainMenuList = new List<int>();
            foreach (var item in dic.Keys)
            {
                ConfigIdentifyVO tempVo = dic[item] as ConfigIdentifyVO;
                if (tempVo.isUse == 1)
                {
                    // Rows with isUse equal to 1 need a treeIndex with at least two elements, or
                    // indexing throws.
                    if (!identifymMenuDic.ContainsKey(tempVo.treeIndex[0]))
                    {
                        identifymMenuDic[tempVo.treeIndex[0]] = new Dictionary<int, ConfigIdentifyVO>();
                        m_IdentifymainMenuList.Add(tempVo.treeIndex[0]);
                    }
                    // For example, rows with treeIndex {1,2}, {1,3} and {2,1} give main ids [1, 2]
                    // and sub ids [2, 3] under main id 1.
                    if (!identifymMenuDic[tempVo.treeIndex[0]].ContainsKey(tempVo.treeIndex[1]))
                    {
                        identifymMenuDic[tempVo.treeIndex[0]][tempVo.treeIndex[1]] = new ConfigIdentifyVO();
                    }
                    // When two rows share both tree indices, the one enumerated later replaces the
                    // earlier one.
                    identifymMenuDic[tempVo.treeIndex[0]][tempVo.treeIndex[1]] = tempVo;
                    
                }
                
            }
        }
        #region 用户自定义方法
        #endregion
    }
}
