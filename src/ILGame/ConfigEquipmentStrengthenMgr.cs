/*
 * Loads the equipment strengthening table into a map keyed by id, then builds two derived indexes
 * from every record. The first is a menu tree where treeIndex[0] picks a main entry and
 * treeIndex[1] a sub entry holding a list of records. The second is equipIdKeyDic, which maps each
 * equipment id in a record's first mainCompoundId list back to that record. Menu getters and
 * equipment lookups read only these indexes, so load must run first. No record is filtered out,
 * and records sharing a pair are kept together in one list.
 */
using LitJson;
using System.IO;
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigEquipmentStrengthenMgr : HotSingleton<ConfigEquipmentStrengthenMgr>
    {
    	private Dictionary<int, ConfigEquipmentStrengthenVO> dic;
    	/// <summary>
    	/// Maps main id to sub id to every record with that treeIndex pair, in dic enumeration
    	/// order.
    	/// </summary>
    	public Dictionary<int, Dictionary<int, List<ConfigEquipmentStrengthenVO>>> strengthenDic;//  强化 
    	public Dictionary<int, ConfigEquipmentStrengthenVO> equipIdKeyDic;// 装备id作为键
    	/// <summary>
    	/// Main ids in the order they were first met.
    	/// </summary>
    	private List<int> m_IdentifymainMenuList;
    	/// <summary>
    	/// Shared across getSubMenuList calls; each call clears and refills it.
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
    		Dictionary<int, ConfigEquipmentStrengthenVO> newDic = new Dictionary<int, ConfigEquipmentStrengthenVO>();
    		MemoryStream memoryInput = new MemoryStream(BrinoVex.ConfigMgr.Ins.LoadBytesConfig("data/ConfigEquipmentStrengthen.bin", true));
    		using(BinaryReader binaryInput = new BinaryReader(memoryInput))
    		{
    			int cnt = binaryInput.ReadInt32();
    			for(int i = 0; i < cnt; i++){
    				int _len = binaryInput.ReadInt32();
    				using(BinaryReader input = new BinaryReader(new MemoryStream(binaryInput.ReadBytes(_len))))
    				{
    					ConfigEquipmentStrengthenVO vo = new ConfigEquipmentStrengthenVO();
    					vo.readFromBytes(input);
    					vo.parse();
    					newDic.Add(vo.id, vo);
    				}
    			}
    		}
    		dic = newDic;
    		analyse();
        }
        public ConfigEquipmentStrengthenVO getVO(int key){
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
            if (strengthenDic.ContainsKey(mainID))
            {
                m_subMenuList.AddRange(strengthenDic[mainID].Keys);
            }
            return m_subMenuList;
        }

        //获取合成列表
        public List<ConfigEquipmentStrengthenVO> getComposeList(int mainID, int subID)
        {
            if (strengthenDic.ContainsKey(mainID)
                && strengthenDic[mainID].ContainsKey(subID))
            {
                return strengthenDic[mainID][subID];
            }
            // Null when either id is missing. Otherwise returns the stored list itself, not a
            // copy.
            return null;
        }

        //设置数据
        private void setDicData()
        {
            strengthenDic = new Dictionary<int, Dictionary<int, List<ConfigEquipmentStrengthenVO>>>();
            m_IdentifymainMenuList = new List<int>();
            equipIdKeyDic = new Dictionary<int, ConfigEquipmentStrengthenVO>();
            foreach (var info in dic.Keys)
            {
                ConfigEquipmentStrengthenVO vo = dic[info];
                //强化
                if (!strengthenDic.ContainsKey(vo.treeIndex[0]))
                {
                    strengthenDic[vo.treeIndex[0]] = new Dictionary<int, List<ConfigEquipmentStrengthenVO>>();
                    m_IdentifymainMenuList.Add(vo.treeIndex[0]);
                }
                if (!strengthenDic[vo.treeIndex[0]].ContainsKey(vo.treeIndex[1]))
                {
                    strengthenDic[vo.treeIndex[0]][vo.treeIndex[1]] = new List<ConfigEquipmentStrengthenVO>();
                }
                strengthenDic[vo.treeIndex[0]][vo.treeIndex[1]].Add(vo);
                // Only the first inner list of mainCompoundId is indexed.
                if (vo.mainCompoundId != null && vo.mainCompoundId.Count > 0)
                {
                    for (var i = 0; i < vo.mainCompoundId[0].Count; i++)
                    {
                        // If two records list the same equipment id, the one enumerated later
                        // wins.
                        equipIdKeyDic[vo.mainCompoundId[0][i]] = vo;
                    }
                }
            }
        }
        
        /// <summary>
        /// True when the equipment id appears in some record's first mainCompoundId list.
        /// </summary>
        public bool getEquipKey(int equipId)
        {
        	if (equipIdKeyDic.ContainsKey(equipId)) {
        		return true;
        	}
        	return false;
        }
        
        /// <summary>
        /// Returns the record that indexes this equipment id, or null.
        /// </summary>
        public ConfigEquipmentStrengthenVO getEquipmentStrengthenData(int equipId)
        {
			if (equipIdKeyDic.ContainsKey(equipId)) {
				return equipIdKeyDic[equipId];
			}
			return null;
        }
    }
}
