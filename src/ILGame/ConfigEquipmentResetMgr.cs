/*
 * Loads the equipment reset table into a map keyed by ID, then builds a two-level menu from the
 * records whose isUse is 1. In that menu, treeIndex[0] picks the main entry and treeIndex[1] the
 * entry under it. The main menu list keeps main ids in first-seen order. The menu getters read
 * only these derived structures, so load must run before any of them.
 */
using LitJson;
using System.IO;
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigEquipmentResetMgr : HotSingleton<ConfigEquipmentResetMgr>
    {
    	private Dictionary<int, ConfigEquipmentResetVO> dic;
    	/// <summary>
    	/// Maps main menu id to sub id to record; only records with isUse 1 are present.
    	/// </summary>
    	public Dictionary<int, Dictionary<int, ConfigEquipmentResetVO>> identifymMenuDic;     //鉴定
    	private List<int> m_IdentifymainMenuList;
    	/// <summary>
    	/// Reused by every getSubMenuList call, so a list returned earlier is cleared and refilled
    	/// by the next call.
    	/// </summary>
    	private List<int> m_subMenuList;
    	public override void Destroy()
    	{
    		if(dic != null)
    		{	
    			dic.Clear();
    		}
    	}
        protected override void Init()
        {
    	}
    	public void load(){
    		Dictionary<int, ConfigEquipmentResetVO> newDic = new Dictionary<int, ConfigEquipmentResetVO>();
    		MemoryStream memoryInput = new MemoryStream(BrinoVex.ConfigMgr.Ins.LoadBytesConfig("data/ConfigEquipmentReset.bin", true));
    		using(BinaryReader binaryInput = new BinaryReader(memoryInput))
    		{
    			int cnt = binaryInput.ReadInt32();
    			for(int i = 0; i < cnt; i++){
    				int _len = binaryInput.ReadInt32();
    				using(BinaryReader input = new BinaryReader(new MemoryStream(binaryInput.ReadBytes(_len))))
    				{
    					ConfigEquipmentResetVO vo = new ConfigEquipmentResetVO();
    					vo.readFromBytes(input);
    					vo.parse();
    					// A duplicate ID makes Add throw and aborts the whole load.
    					newDic.Add(vo.ID, vo);
    				}
    			}
    		}
    		dic = newDic;
    		analyse();
        }
        public ConfigEquipmentResetVO getVO(int key){
        	if (dic.ContainsKey(key)) {
                return dic[key];
            }
            return null;
        }
    	#region 数据解析预处理
    	private void analyse(){
            setDicData();
    	}
        public void complete() {
        }
    	#endregion
        
        //获取主菜单列表
        public List<int> getMainMenuList()
        {
            return m_IdentifymainMenuList;
        }

        //获取子菜单列表
        public List<int> getSubMenuList(int mainID)
        {
            if (m_subMenuList == null)
            {
                m_subMenuList = new List<int>();
            }
            m_subMenuList.Clear();
            if (identifymMenuDic.ContainsKey(mainID))
            {
                // Sub ids come in the inner dictionary's key order. An unknown main id yields an
                // empty list.
                m_subMenuList.AddRange(identifymMenuDic[mainID].Keys);
            }
            return m_subMenuList;
        }

        //获取合成列表
        public ConfigEquipmentResetVO getComposeList(int mainID, int subID)
        {
            // Null unless both the main id and the sub id exist.
            if (identifymMenuDic.ContainsKey(mainID)
                && identifymMenuDic[mainID].ContainsKey(subID))
            {
                return identifymMenuDic[mainID][subID];
            }
            return null;
        }

        //设置数据
        private void setDicData()
        {
            identifymMenuDic = new Dictionary<int, Dictionary<int, ConfigEquipmentResetVO>>();
            m_IdentifymainMenuList = new List<int>();
            foreach (var info in dic.Keys)
            {
                ConfigEquipmentResetVO vo = dic[info];
                //鉴定
                if (vo.isUse == 1)
                {
                    // Each used record needs at least two treeIndex entries.
                    if (!identifymMenuDic.ContainsKey(vo.treeIndex[0]))
                    {
                        identifymMenuDic[vo.treeIndex[0]] = new Dictionary<int, ConfigEquipmentResetVO>();
                        m_IdentifymainMenuList.Add(vo.treeIndex[0]);
                    }

                    if (!identifymMenuDic[vo.treeIndex[0]].ContainsKey(vo.treeIndex[1]))
                        identifymMenuDic[vo.treeIndex[0]][vo.treeIndex[1]] = new ConfigEquipmentResetVO();
                    // When two used records share the same treeIndex pair, the one enumerated
                    // later from dic replaces the earlier.
                    identifymMenuDic[vo.treeIndex[0]][vo.treeIndex[1]] = vo;
                }
            }
        }
    }
}
