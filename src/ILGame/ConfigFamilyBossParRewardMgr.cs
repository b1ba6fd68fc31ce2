/*
 * Loads the table from data/ConfigFamilyBossParReward.bin into a map keyed by id and serves
 * lookups by id. dic is null until the first load.
 */
using LitJson;
using System.IO;
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigFamilyBossParRewardMgr : HotSingleton<ConfigFamilyBossParRewardMgr>
    {
    	private Dictionary<int, ConfigFamilyBossParRewardVO> dic;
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
    		Dictionary<int, ConfigFamilyBossParRewardVO> newDic = new Dictionary<int, ConfigFamilyBossParRewardVO>();
    		MemoryStream memoryInput = new MemoryStream(BrinoVex.ConfigMgr.Ins.LoadBytesConfig("data/ConfigFamilyBossParReward.bin", true));
    		using(BinaryReader binaryInput = new BinaryReader(memoryInput))
    		{
    			int cnt = binaryInput.ReadInt32();
    			for(int i = 0; i < cnt; i++){
    				int _len = binaryInput.ReadInt32();
    				// Each record is read through its own reader over exactly _len bytes, so a
    				// short parse cannot misalign the next record.
    				using(BinaryReader input = new BinaryReader(new MemoryStream(binaryInput.ReadBytes(_len))))
    				{
    					ConfigFamilyBossParRewardVO vo = new ConfigFamilyBossParRewardVO();
    					vo.readFromBytes(input);
    					vo.parse();
    					// Add throws on a repeated id, which stops the load with the old map kept.
    					newDic.Add(vo.id, vo);
    				}
    			}
    		}
    		dic = newDic;
    		analyse();
        }
        /// <summary>
        /// Null when the id is absent.
        /// </summary>
        public ConfigFamilyBossParRewardVO getVO(int key){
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
