/*
 * Loads the experience table from data/ConfigExp.bin into a map keyed by id and serves lookups by
 * id; load must run before getVO.
 */
using LitJson;
using System.IO;
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigExpMgr : HotSingleton<ConfigExpMgr>
    {
    	private Dictionary<int, ConfigExpVO> dic;
    	public override void Destroy()
    	{
    		// Clears the entries without dropping the map, so getVO returns null until the next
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
    		Dictionary<int, ConfigExpVO> newDic = new Dictionary<int, ConfigExpVO>();
    		MemoryStream memoryInput = new MemoryStream(BrinoVex.ConfigMgr.Ins.LoadBytesConfig("data/ConfigExp.bin", true));
    		using(BinaryReader binaryInput = new BinaryReader(memoryInput))
    		{
    			int cnt = binaryInput.ReadInt32();
    			for(int i = 0; i < cnt; i++){
    				int _len = binaryInput.ReadInt32();
    				// Each record gets a reader over exactly its own _len bytes, so records stay
    				// aligned even when a parser reads less.
    				using(BinaryReader input = new BinaryReader(new MemoryStream(binaryInput.ReadBytes(_len))))
    				{
    					ConfigExpVO vo = new ConfigExpVO();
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
        public ConfigExpVO getVO(int key){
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
