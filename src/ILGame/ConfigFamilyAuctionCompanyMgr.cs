/*
 * Loads the family auction company table into a map keyed by each record's itemId. It exposes both
 * single lookups and the whole map.
 */
using LitJson;
using System.IO;
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigFamilyAuctionCompanyMgr : HotSingleton<ConfigFamilyAuctionCompanyMgr>
    {
    	private Dictionary<int, ConfigFamilyAuctionCompanyVO> dic;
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
    		Dictionary<int, ConfigFamilyAuctionCompanyVO> newDic = new Dictionary<int, ConfigFamilyAuctionCompanyVO>();
    		MemoryStream memoryInput = new MemoryStream(BrinoVex.ConfigMgr.Ins.LoadBytesConfig("data/ConfigFamilyAuctionCompany.bin", true));
    		using(BinaryReader binaryInput = new BinaryReader(memoryInput))
    		{
    			int cnt = binaryInput.ReadInt32();
    			for(int i = 0; i < cnt; i++){
    				int _len = binaryInput.ReadInt32();
    				using(BinaryReader input = new BinaryReader(new MemoryStream(binaryInput.ReadBytes(_len))))
    				{
    					ConfigFamilyAuctionCompanyVO vo = new ConfigFamilyAuctionCompanyVO();
    					vo.readFromBytes(input);
    					vo.parse();
    					// Keyed by itemId, so getVO expects an item id.
    					newDic.Add(vo.itemId, vo);
    				}
    			}
    		}
    		dic = newDic;
    		analyse();
        }
        public ConfigFamilyAuctionCompanyVO getVO(int key){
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
        /// Returns the live map, not a copy. A later load swaps in a new map, so a reference held
        /// from before keeps the old records. Destroy, by contrast, empties the current map in
        /// place.
        /// </summary>
        public Dictionary<int, ConfigFamilyAuctionCompanyVO> GetAllTab()
        {
            return dic;
        }
    }
}
