/*
 * Loads the equipment table from a length-prefixed binary config into a map keyed by id and
 * answers level queries over it. The query methods share equipGroupDic, which groups records by
 * equipmentType and is built from dic on first use rather than during load, so load must run
 * before any query. Each unlock query looks up the record for an id, sorts that record's type
 * group by ascending id, and returns the level of the first record that meets a condition. It
 * returns 0 when the id, the type or a match is absent.
 */
using LitJson;
using System;
using System.IO;
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigEquipMgr : HotSingleton<ConfigEquipMgr>
    {
    	private Dictionary<int, ConfigEquipVO> dic;
    	/// <summary>
    	/// Null until the first query. Each list holds the same record objects as dic, grouped by
    	/// equipmentType.
    	/// </summary>
    	private Dictionary<int, List<ConfigEquipVO>> equipGroupDic;
    	public override void Destroy()
    	{
    		// Only dic is emptied; equipGroupDic keeps its lists.
    		if(dic != null)
    		{	
    			dic.Clear();
    		}
    	}
        protected override void Init()
        {
    	}
    	public void load(){
    		Dictionary<int, ConfigEquipVO> newDic = new Dictionary<int, ConfigEquipVO>();
    		MemoryStream memoryInput = new MemoryStream(BrinoVex.ConfigMgr.Ins.LoadBytesConfig("data/ConfigEquip.bin", true));
    		using(BinaryReader binaryInput = new BinaryReader(memoryInput))
    		{
    			// The file starts with an Int32 record count, and each record is an Int32 byte
    			// length followed by that many bytes.
    			int cnt = binaryInput.ReadInt32();
    			for(int i = 0; i < cnt; i++){
    				int _len = binaryInput.ReadInt32();
    				using(BinaryReader input = new BinaryReader(new MemoryStream(binaryInput.ReadBytes(_len))))
    				{
    					ConfigEquipVO vo = new ConfigEquipVO();
    					vo.readFromBytes(input);
    					vo.parse();
    					// Dictionary.Add throws on a duplicate id. Because dic is assigned only
    					// after the loop, a failed load leaves the previous table in place.
    					newDic.Add(vo.id, vo);
    				}
    			}
    		}
    		dic = newDic;
    		analyse();
        }
        public ConfigEquipVO getVO(int key){
        	if (dic.ContainsKey(key)) {
                return dic[key];
            }
            return null;
        }
    	#region 数据解析预处理
    	private void analyse(){
    	}
        public void complete() {
        }
    	#endregion
    	
    	/// <summary>
    	/// 获取镶嵌孔位解锁等级
    	/// </summary>
    	/// <param name="id"></param>
    	/// <param name="holeIndex"></param>
    	public int getGemHoleUnLockLevel(int id, int holeIndex)
    	{
    		if (equipGroupDic == null) {
    			setEquipGroupDic();
    		}
    		ConfigEquipVO vo = getVO(id);
    		if (vo != null && equipGroupDic.ContainsKey(vo.equipmentType)) {
    			var list = equipGroupDic[vo.equipmentType];
                // The sort happens in place on the shared list, so getEquipVOByLevelAndType later
                // sees this type in id order too.
                list.Sort((a, b) => a.id - b.id);
    			for (int i = 0; i < list.Count; i++) {
    				var tmpVo = list[i];
    				// Records with fewer than two jewel values are skipped. Example: holeIndex 2,
    				// with ids 101, 102, 103 having jewel[1] of 0, 1, 2, returns the level of 103.
    				if (tmpVo.jewel.Count > 1 && tmpVo.jewel[1] >= holeIndex) {
    					return tmpVo.level;
    				}
    			}
    		}
    		return 0;
    	}
    	
    	/// <summary>
    	/// 获取精炼结果解锁等级
    	/// </summary>
    	/// <param name="id"></param>
    	/// <param name="holeIndex"></param>
    	public int getRefineUnLockLevel(int id, int holeIndex)
    	{
    		if (equipGroupDic == null) {
    			setEquipGroupDic();
    		}
    		ConfigEquipVO vo = getVO(id);
    		if (vo != null && equipGroupDic.ContainsKey(vo.equipmentType)) {
    			var list = equipGroupDic[vo.equipmentType];
                list.Sort((a, b) => a.id - b.id);
    			for (int i = 0; i < list.Count; i++) {
    				var tmpVo = list[i];
    				// Works like the jewel check above but on entry[1]; the first record in id
    				// order whose entry[1] reaches holeIndex gives the level.
    				if (tmpVo.entry.Count > 1 && tmpVo.entry[1] >= holeIndex) {
    					return tmpVo.level;
    				}
    			}
    		}
    		return 0;
    	}
    	
    	/// <summary>
    	/// 获取神兵解锁等级
    	/// </summary>
    	/// <param name="id"></param>
    	public int getMagicUnLockLevel(int id)
    	{
    		if (equipGroupDic == null) {
    			setEquipGroupDic();
    		}
    		ConfigEquipVO vo = getVO(id);
    		if (vo != null && equipGroupDic.ContainsKey(vo.equipmentType)) {
    			var list = equipGroupDic[vo.equipmentType];
                list.Sort((a, b) => a.id - b.id);
    			for (int i = 0; i < list.Count; i++) {
    				var tmpVo = list[i];
    				// Returns the level of the lowest-id record of this type whose effect is 1.
    				if (tmpVo.effect == 1) {
    					return tmpVo.level;
    				}
    			}
    		}
    		return 0;
    	}
    	
    	private void setEquipGroupDic()
    	{
    		equipGroupDic = new Dictionary<int, List<ConfigEquipVO>>();
    		foreach (var kv in dic) {
    			if (!equipGroupDic.ContainsKey(kv.Value.equipmentType)) {
    				equipGroupDic[kv.Value.equipmentType] = new List<ConfigEquipVO>();
    			}
    			equipGroupDic[kv.Value.equipmentType].Add(kv.Value);
    		}
    	}
    	
    	public ConfigEquipVO getEquipVOByLevelAndType(int equipmentType, int level) {
    		if(equipGroupDic == null)
    		{
    			setEquipGroupDic();
    		}
    		
    		if(equipGroupDic.ContainsKey(equipmentType))
    		{
    			List<ConfigEquipVO> voList = equipGroupDic[equipmentType];
    			for (int i = 0; i < voList.Count; i++) {
    				ConfigEquipVO vo = voList[i];
    				// Returns the first record with this level in the list's current order. That
    				// order is dic's enumeration order unless an unlock query has sorted it.
    				// Returns null when the type or the level is absent.
    				if(vo.level == level)
    				{
    					return vo;
    				}
    			}
    		}
			return null;
    	}
    }
}
