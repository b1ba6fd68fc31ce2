/*
 * Loads the table from data/ConfigFamilyBossFirst.bin into a map keyed by each record's ID. It
 * serves single lookups and the whole map.
 */
using LitJson;
using System.IO;
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigFamilyBossFirstMgr : HotSingleton<ConfigFamilyBossFirstMgr>
    {
    	private Dictionary<int, ConfigFamilyBossFirstVO> dic;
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
    		Dictionary<int, ConfigFamilyBossFirstVO> newDic = new Dictionary<int, ConfigFamilyBossFirstVO>();
    		MemoryStream memoryInput = new MemoryStream(BrinoVex.ConfigMgr.Ins.LoadBytesConfig("data/ConfigFamilyBossFirst.bin", true));
    		using(BinaryReader binaryInput = new BinaryReader(memoryInput))
    		{
    			// The leading Int32 is the number of records to read.
    			int cnt = binaryInput.ReadInt32();
    			for(int i = 0; i < cnt; i++){
    				int _len = binaryInput.ReadInt32();
    				using(BinaryReader input = new BinaryReader(new MemoryStream(binaryInput.ReadBytes(_len))))
    				{
    					ConfigFamilyBossFirstVO vo = new ConfigFamilyBossFirstVO();
    					vo.readFromBytes(input);
    					vo.parse();
    					// Keyed by ID. A repeated ID makes Add throw, and the previous map stays
    					// in place.
    					newDic.Add(vo.ID, vo);
    				}
    			}
    		}
    		dic = newDic;
    		analyse();
        }
        /// <summary>
        /// Returns null for an ID not in the table.
        /// </summary>
        public ConfigFamilyBossFirstVO getVO(int key){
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
        /// Returns the stored map itself, so changes a caller makes show up in getVO.
        /// </summary>
        public Dictionary<int, ConfigFamilyBossFirstVO> GetAllTab()
        {
            return dic;
        }
    }
}
