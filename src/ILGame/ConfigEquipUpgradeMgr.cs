/*
 * Loads the equipment upgrade table into a map keyed by id, replacing the whole map on each load,
 * and answers lookups and a fetch check by id.
 */
using LitJson;
using System.IO;
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigEquipUpgradeMgr : HotSingleton<ConfigEquipUpgradeMgr>
    {
    	private Dictionary<int, ConfigEquipUpgradeVO> dic;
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
    		Dictionary<int, ConfigEquipUpgradeVO> newDic = new Dictionary<int, ConfigEquipUpgradeVO>();
    		MemoryStream memoryInput = new MemoryStream(BrinoVex.ConfigMgr.Ins.LoadBytesConfig("data/ConfigEquipUpgrade.bin", true));
    		using(BinaryReader binaryInput = new BinaryReader(memoryInput))
    		{
    			// Layout: an Int32 record count, then for each record an Int32 length and that
    			// many bytes.
    			int cnt = binaryInput.ReadInt32();
    			for(int i = 0; i < cnt; i++){
    				int _len = binaryInput.ReadInt32();
    				using(BinaryReader input = new BinaryReader(new MemoryStream(binaryInput.ReadBytes(_len))))
    				{
    					ConfigEquipUpgradeVO vo = new ConfigEquipUpgradeVO();
    					vo.readFromBytes(input);
    					vo.parse();
    					newDic.Add(vo.id, vo);
    				}
    			}
    		}
    		// Assigned only after every record has parsed, so an exception during reading leaves
    		// the earlier table in place.
    		dic = newDic;
    		analyse();
        }
        public ConfigEquipUpgradeVO getVO(int key){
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
        /// 判断是否跨级升级
        /// </summary>
        /// <param name="id">装备升级配置id</param>
        public bool JudgeIsUpgrade(int id)
        {
            // True only when the id exists and its fetch is nonzero. An unknown id gives false
            // instead of throwing.
            if (dic.ContainsKey(id) && dic[id].fetch != 0)
            {
                return true;
            }
            return false;
        }
    }
}
