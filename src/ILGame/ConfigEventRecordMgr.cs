/*
 * Loads the event record table from data/ConfigEventRecord.bin into a map keyed by id and serves
 * lookups by id. dic stays null until the first load.
 */
using LitJson;
using System.IO;
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigEventRecordMgr : HotSingleton<ConfigEventRecordMgr>
    {
    	private Dictionary<int, ConfigEventRecordVO> dic;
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
    		Dictionary<int, ConfigEventRecordVO> newDic = new Dictionary<int, ConfigEventRecordVO>();
    		MemoryStream memoryInput = new MemoryStream(BrinoVex.ConfigMgr.Ins.LoadBytesConfig("data/ConfigEventRecord.bin", true));
    		using(BinaryReader binaryInput = new BinaryReader(memoryInput))
    		{
    			// The record count comes first, followed by that many length-prefixed records.
    			int cnt = binaryInput.ReadInt32();
    			for(int i = 0; i < cnt; i++){
    				int _len = binaryInput.ReadInt32();
    				using(BinaryReader input = new BinaryReader(new MemoryStream(binaryInput.ReadBytes(_len))))
    				{
    					ConfigEventRecordVO vo = new ConfigEventRecordVO();
    					vo.readFromBytes(input);
    					vo.parse();
    					newDic.Add(vo.id, vo);
    				}
    			}
    		}
    		// The new map replaces the old one only after all records parse.
    		dic = newDic;
    		analyse();
        }
        /// <summary>
        /// Returns null for an unknown id. Calling getVO before load throws, because dic is still
        /// null.
        /// </summary>
        public ConfigEventRecordVO getVO(int key){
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
