/*
 * Loads the unbind-item table from data/ConfigUnbindItem.bin, keyed by id, and answers whether an
 * id is an unbind item and which records to preview, ordered by sort. The preview list is built
 * lazily on the first GetPreviewList call and then cached; a later load does not rebuild it.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    public class ConfigUnbindItemMgr : HotSingleton<ConfigUnbindItemMgr>
    {
        private Dictionary<int, ConfigUnbindItemVO> dic;
    
        public override void Destroy()
        {
            if (dic != null)
            {
               dic.Clear();
             }
        }
    
        protected override void Init()
        {
        }
    
        public void load()
        {
            Dictionary<int, ConfigUnbindItemVO> dictemp = new Dictionary<int, ConfigUnbindItemVO>();
            byte[] cfgBytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigUnbindItem.bin",true);
            var memoryStream = new MemoryStream(cfgBytes);
            using (BinaryReader read = new BinaryReader(memoryStream))
            {
                int num = read.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    var objLength = read.ReadInt32();
                    byte[] bytes = read.ReadBytes(objLength);
                    using (MemoryStream ObjMemoryStream = new MemoryStream(bytes))
                    using(BinaryReader objRead = new BinaryReader(ObjMemoryStream))
                    {
                         ConfigUnbindItemVO vo = new ConfigUnbindItemVO();
                        vo.readFromBytes(objRead);
                        vo.parse();
                        dictemp.Add(vo.id, vo);
                    }
                }
            }
            dic = dictemp;
            analyse();
        }
        public ConfigUnbindItemVO getVO(int key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }
    
        private void analyse()
        {
        }
    
        public void complete()
        {
        }
        //判断是不是解除锁定道具
        public bool IsUnbing(int id)
        {
            // Membership alone decides the answer; the record's contents are not checked.
            return dic.ContainsKey(id);
        }

        /// <summary>
        /// Cached result of GetPreviewList; stays null until the first call.
        /// </summary>
        private List<ConfigUnbindItemVO> previewList;

        public List<ConfigUnbindItemVO> GetPreviewList()
        {
            if (previewList == null)
            {
                previewList = new List<ConfigUnbindItemVO>();
                // Insertion sort by ascending sort: each record goes before the first entry with a
                // strictly greater sort, otherwise at the end.
                foreach (var vo in dic.Values)
                {
                    if (previewList.Count == 0)
                    {
                        previewList.Add(vo);
                    }
                    else
                    {
                        for (int i = 0; i < previewList.Count; i++)
                        {
                            // The strict comparison keeps equal sort values in dic's enumeration
                            // order. Example: with existing sorts [1, 3], a new 2 stops at i = 1
                            // and gives [1, 2, 3]; a new 3 reaches the last index and is appended
                            // after the existing 3.
                            if (previewList[i].sort > vo.sort)
                            {
                                previewList.Insert(i,vo);
                                break;
                            }
                            else if (i == previewList.Count-1)
                            {
                                // Reached only at the last index when no larger sort was found, so
                                // each record is added exactly once per pass.
                                previewList.Add(vo);
                                break;
                            }
                        }
                    }
                   
                }
            }

            return previewList;
        }
            
    }
}
