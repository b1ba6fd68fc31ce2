/*
 * Loads cuisine rows keyed by id and mirrors all of them into a flat list that analyse refills on
 * every load().
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigCuisineMgr : HotSingleton<ConfigCuisineMgr>
    {
        private Dictionary<int, ConfigCuisineVO> dic;
        public override void Destroy()
        {
            if(dic!=null) 
                dic.Clear();
        }
		
        protected override void Init()
        {
            
        }
		
        public void load()
        {
            Dictionary<int, ConfigCuisineVO> temp = new Dictionary<int, ConfigCuisineVO>();
            
            // A duplicate id throws from temp.Add and aborts the load before dic changes.
            using(BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigCuisine.bin", true))))
            {
                int dataCount = br.ReadInt32();
                
                for(int i = 0; i < dataCount; i++)
                {
                    int dataLen = br.ReadInt32();
                    
                    using(BinaryReader br1 = new BinaryReader(new MemoryStream(br.ReadBytes(dataLen))))
                    {
                        ConfigCuisineVO vo = new ConfigCuisineVO();
                        vo.readFromBytes(br1);
                        vo.parse();
                        temp.Add(vo.id, vo);
                    }
                }
            }
            
            dic = temp;
            analyse();
        }

        public ConfigCuisineVO getVO( int key){
            // Returns null for an id that is not in the table.
            if(dic.ContainsKey(key)) return dic[key];
            return null;
        }
        
        /// <summary>
        /// Kept as one instance for the manager's life; it is cleared and refilled rather than
        /// replaced.
        /// </summary>
        List<ConfigCuisineVO> cuisineVOList = new List<ConfigCuisineVO>();
        private void analyse()
        {
            setCuisineVOList();
        }

        public void complete()
        {
            
        }
        //设置字典配置
        private void setCuisineVOList() {
            cuisineVOList.Clear();
            // The list follows the dictionary's enumeration order; nothing is sorted.
            foreach (var kv in dic) {
                cuisineVOList.Add(kv.Value);
            }
        }
        //返回字典列表
        public List<ConfigCuisineVO> getCuisineVOList() {
            // Returns the shared list itself, which is empty until load() has run.
            return cuisineVOList;
        }
    }
}
