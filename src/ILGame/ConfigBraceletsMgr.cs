/*
 * Loads the bracelets table keyed by id and, given a type and a level, returns that bracelet's
 * foundation list. The type/level index is built lazily on the first getBraceletsVOList call from
 * whatever dic holds at that moment, so that call must come after load.
 */
namespace ILGame
{
    using System.Collections.Generic;

    public class ConfigBraceletsMgr : BrinoVex.HotSingleton<ConfigBraceletsMgr>
    {
        private Dictionary<int, ConfigBraceletsVO> dic;

        /// <summary>
        /// A two-level index from type to level to VO; it stays null until the first
        /// getBraceletsVOList call.
        /// </summary>
        private Dictionary<int, Dictionary<int, ConfigBraceletsVO>> braceletsVODic;

        public override void Destroy()
        {
            if (dic != null) { dic.Clear(); }
        }
   
        protected override void Init() { }
    
        public void load()
        {
            Dictionary<int, ConfigBraceletsVO> tmpDic = new Dictionary<int, ConfigBraceletsVO>();

            using (System.IO.BinaryReader br = new System.IO.BinaryReader(new System.IO.MemoryStream(BrinoVex.HotSingleton<BrinoVex.ConfigMgr>.Ins.LoadBytesConfig("data/ConfigBracelets.bin", true))))
            {
                int length = br.ReadInt32();
                for (int i = 0; i < length; i++)
                {
                    int byteValueLength = br.ReadInt32();
                    using (System.IO.BinaryReader br2 = new System.IO.BinaryReader(new System.IO.MemoryStream(br.ReadBytes(byteValueLength))))
                    {
                        ConfigBraceletsVO vo = new ConfigBraceletsVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        tmpDic.Add(vo.id, vo);
                    }
                }
            }

            dic = tmpDic;

            analyse();
        }

        public ConfigBraceletsVO getVO(int key)
        {
            if (dic.ContainsKey(key)) { return dic[key]; }
            return null;
        }

        private void analyse()
        {
        }

        public void complete() { }

        public List<List<int>> getBraceletsVOList(int type,int level)
        {
            // It is built only while null, so once built it keeps reflecting dic as it was at the
            // first call.
            if (braceletsVODic == null) 
            {
                braceletsVODic = new Dictionary<int, Dictionary<int, ConfigBraceletsVO>>();
               foreach (var item in dic)
               {
                    if (!braceletsVODic.ContainsKey(item.Value.type)) 
                    {
                        braceletsVODic[item.Value.type] = new Dictionary<int, ConfigBraceletsVO>();
                    }
                    // The indexer is used instead of Add, so if two rows share a type and level,
                    // the one enumerated later overwrites the earlier one without error.
                    braceletsVODic[item.Value.type][item.Value.level] = item.Value;
               }
            }
            // Both the type and the level must be present, or the method returns null.
            if (braceletsVODic.ContainsKey(type) && braceletsVODic[type].ContainsKey(level))
            {
                // Returns the VO's own foundation list rather than a copy.
                return braceletsVODic[type][level].foundation;
            } 
            return null;
        }
    }
}
