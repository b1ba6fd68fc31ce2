/*
 * Loads the refining consumption table from data/ConfigEquipRefiningConsumption.bin into a map
 * keyed by id and serves lookups by id. load must run before getVO, since dic is null until then.
 */
using LitJson;
using System.IO;
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigEquipRefiningConsumptionMgr : HotSingleton<ConfigEquipRefiningConsumptionMgr>
    {
    	private Dictionary<int, ConfigEquipRefiningConsumptionVO> dic;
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
    		Dictionary<int, ConfigEquipRefiningConsumptionVO> newDic = new Dictionary<int, ConfigEquipRefiningConsumptionVO>();
    		MemoryStream memoryInput = new MemoryStream(BrinoVex.ConfigMgr.Ins.LoadBytesConfig("data/ConfigEquipRefiningConsumption.bin", true));
    		using(BinaryReader binaryInput = new BinaryReader(memoryInput))
    		{
    			int cnt = binaryInput.ReadInt32();
    			for(int i = 0; i < cnt; i++){
    				int _len = binaryInput.ReadInt32();
    				// Each record is read from its own stream of exactly _len bytes, so a record
    				// parser that reads fewer bytes does not shift the next record.
    				using(BinaryReader input = new BinaryReader(new MemoryStream(binaryInput.ReadBytes(_len))))
    				{
    					ConfigEquipRefiningConsumptionVO vo = new ConfigEquipRefiningConsumptionVO();
    					vo.readFromBytes(input);
    					vo.parse();
    					newDic.Add(vo.id, vo);
    				}
    			}
    		}
    		dic = newDic;
    		analyse();
        }
        /// <summary>
        /// Returns null for an id that is not in the table.
        /// </summary>
        public ConfigEquipRefiningConsumptionVO getVO(int key){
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
    }
}
