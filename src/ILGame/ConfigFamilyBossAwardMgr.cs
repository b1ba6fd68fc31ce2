/*
 * Loads the family boss award table into a map keyed by each record's ID and serves lookups by
 * that key.
 */
using LitJson;
using System.IO;
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigFamilyBossAwardMgr : HotSingleton<ConfigFamilyBossAwardMgr>
    {
    	private Dictionary<int, ConfigFamilyBossAwardVO> dic;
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
    		Dictionary<int, ConfigFamilyBossAwardVO> newDic = new Dictionary<int, ConfigFamilyBossAwardVO>();
    		MemoryStream memoryInput = new MemoryStream(BrinoVex.ConfigMgr.Ins.LoadBytesConfig("data/ConfigFamilyBossAward.bin", true));
    		using(BinaryReader binaryInput = new BinaryReader(memoryInput))
    		{
    			// The count comes first; each of the cnt records is an Int32 length followed by
    			// its bytes.
    			int cnt = binaryInput.ReadInt32();
    			for(int i = 0; i < cnt; i++){
    				int _len = binaryInput.ReadInt32();
    				using(BinaryReader input = new BinaryReader(new MemoryStream(binaryInput.ReadBytes(_len))))
    				{
    					ConfigFamilyBossAwardVO vo = new ConfigFamilyBossAwardVO();
    					vo.readFromBytes(input);
    					vo.parse();
    					// A duplicate ID makes Add throw, ending the load with the old map still
    					// assigned.
    					newDic.Add(vo.ID, vo);
    				}
    			}
    		}
    		// Swapped in whole after the loop, so readers never see a half-filled map.
    		dic = newDic;
    		analyse();
        }
        /// <summary>
        /// Null for an unknown ID.
        /// </summary>
        public ConfigFamilyBossAwardVO getVO(int key){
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
