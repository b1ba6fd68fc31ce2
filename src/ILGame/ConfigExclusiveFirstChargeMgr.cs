/*
 * Loads the exclusive first charge table into a map keyed by id. It answers lookups by id and a
 * filter that lists the ids of a given type.
 */
using LitJson;
using System.IO;
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigExclusiveFirstChargeMgr : HotSingleton<ConfigExclusiveFirstChargeMgr>
    {
    	private Dictionary<int, ConfigExclusiveFirstChargeVO> dic;
    	public override void Destroy()
    	{
    		// Empties the map but keeps it, so getVO returns null for every id until the next
    		// load.
    		if(dic != null)
    		{	
    			dic.Clear();
    		}
    	}
        protected override void Init()
        {
    	}
    	public void load(){
    		Dictionary<int, ConfigExclusiveFirstChargeVO> newDic = new Dictionary<int, ConfigExclusiveFirstChargeVO>();
    		MemoryStream memoryInput = new MemoryStream(BrinoVex.ConfigMgr.Ins.LoadBytesConfig("data/ConfigExclusiveFirstCharge.bin", true));
    		using(BinaryReader binaryInput = new BinaryReader(memoryInput))
    		{
    			int cnt = binaryInput.ReadInt32();
    			for(int i = 0; i < cnt; i++){
    				int _len = binaryInput.ReadInt32();
    				using(BinaryReader input = new BinaryReader(new MemoryStream(binaryInput.ReadBytes(_len))))
    				{
    					ConfigExclusiveFirstChargeVO vo = new ConfigExclusiveFirstChargeVO();
    					vo.readFromBytes(input);
    					vo.parse();
    					// A repeated id makes Add throw, and the load stops with the previous map
    					// kept.
    					newDic.Add(vo.id, vo);
    				}
    			}
    		}
    		dic = newDic;
    		analyse();
        }
        public ConfigExclusiveFirstChargeVO getVO(int key){
        	if (dic.ContainsKey(key)) {
                return dic[key];
            }
            return null;
        }
        /// <summary>
        /// Builds a new list on each call by scanning every record. Ids come in dic enumeration
        /// order, and an unmatched type gives an empty list, never null.
        /// </summary>
        public List<int> GetIdsByType(int type)
        {
            List<int> list = new List<int>();
            foreach (var item in dic.Values)
            {
                if (item.type == type)
                {
                    list.Add(item.id);
                }
            }

            return list;
        }
    	#region 数据解析预处理
    	private void analyse(){
    	}
        public void complete() {
        }
    	#endregion
    }
}
