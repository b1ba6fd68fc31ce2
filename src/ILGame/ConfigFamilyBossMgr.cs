/*
 * Loads the family boss table from data/ConfigFamilyBoss.bin into a map keyed by id and serves
 * lookups by id.
 */
using LitJson;
using System.IO;
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigFamilyBossMgr : HotSingleton<ConfigFamilyBossMgr>
    {
    	private Dictionary<int, ConfigFamilyBossVO> dic;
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
    		Dictionary<int, ConfigFamilyBossVO> newDic = new Dictionary<int, ConfigFamilyBossVO>();
    		MemoryStream memoryInput = new MemoryStream(BrinoVex.ConfigMgr.Ins.LoadBytesConfig("data/ConfigFamilyBoss.bin", true));
    		using(BinaryReader binaryInput = new BinaryReader(memoryInput))
    		{
    			// Layout: an Int32 count, then for each record an Int32 length and that many
    			// bytes.
    			int cnt = binaryInput.ReadInt32();
    			for(int i = 0; i < cnt; i++){
    				int _len = binaryInput.ReadInt32();
    				using(BinaryReader input = new BinaryReader(new MemoryStream(binaryInput.ReadBytes(_len))))
    				{
    					ConfigFamilyBossVO vo = new ConfigFamilyBossVO();
    					vo.readFromBytes(input);
    					vo.parse();
    					newDic.Add(vo.id, vo);
    				}
    			}
    		}
    		// Assigned after the loop, so a failed read keeps the previous table.
    		dic = newDic;
    		analyse();
        }
        /// <summary>
        /// Null for an unknown id. load must have run first, since dic starts null.
        /// </summary>
        public ConfigFamilyBossVO getVO(int key){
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
