/*
 * Loads the family boss buff table into a map keyed by id and exposes single lookups and the whole
 * map.
 */
using LitJson;
using System.IO;
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigFamilyBossBuffMgr : HotSingleton<ConfigFamilyBossBuffMgr>
    {
    	private Dictionary<int, ConfigFamilyBossBuffVO> dic;
    	public override void Destroy()
    	{
    		// Empties the map but keeps the same object.
    		if(dic != null)
    		{	
    			dic.Clear();
    		}
    	}
        protected override void Init()
        {
    	}
    	public void load(){
    		Dictionary<int, ConfigFamilyBossBuffVO> newDic = new Dictionary<int, ConfigFamilyBossBuffVO>();
    		MemoryStream memoryInput = new MemoryStream(BrinoVex.ConfigMgr.Ins.LoadBytesConfig("data/ConfigFamilyBossBuff.bin", true));
    		using(BinaryReader binaryInput = new BinaryReader(memoryInput))
    		{
    			int cnt = binaryInput.ReadInt32();
    			for(int i = 0; i < cnt; i++){
    				int _len = binaryInput.ReadInt32();
    				// Each record is parsed from its own stream over exactly _len bytes, which
    				// keeps later records aligned.
    				using(BinaryReader input = new BinaryReader(new MemoryStream(binaryInput.ReadBytes(_len))))
    				{
    					ConfigFamilyBossBuffVO vo = new ConfigFamilyBossBuffVO();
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
        /// Null when the id is absent.
        /// </summary>
        public ConfigFamilyBossBuffVO getVO(int key){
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
        /// Hands out the live map. Callers see Destroy's clearing, but not the new map a later load
        /// assigns.
        /// </summary>
        public Dictionary<int, ConfigFamilyBossBuffVO> GetAllTab()
        {
            return dic;
        }
    }
}
