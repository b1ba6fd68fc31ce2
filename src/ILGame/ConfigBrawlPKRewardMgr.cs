/*
 * Loads the brawl PK reward table into a dictionary keyed by record id, for lookups by id.
 * GetAllTab also exposes the whole table. Both depend on load having run first.
 */
namespace ILGame
{
    using System.Collections.Generic;

    public class ConfigBrawlPKRewardMgr : BrinoVex.HotSingleton<ConfigBrawlPKRewardMgr>
    {
        private System.Collections.Generic.Dictionary<int, ConfigBrawlPKRewardVO> dic;

        public override void Destroy()
        {
            if (dic != null) { dic.Clear(); }
        }
   
        protected override void Init() { }
    
        public void load()
        {
            System.Collections.Generic.Dictionary<int, ConfigBrawlPKRewardVO> tmpDic = new System.Collections.Generic.Dictionary<int, ConfigBrawlPKRewardVO>();

            using (System.IO.BinaryReader br = new System.IO.BinaryReader(new System.IO.MemoryStream(BrinoVex.HotSingleton<BrinoVex.ConfigMgr>.Ins.LoadBytesConfig("data/ConfigBrawlPKReward.bin", true))))
            {
                int length = br.ReadInt32();
                for (int i = 0; i < length; i++)
                {
                    // This gives the byte size of the next record; ReadBytes consumes exactly that
                    // block before the VO parses it.
                    int byteValueLength = br.ReadInt32();
                    using (System.IO.BinaryReader br2 = new System.IO.BinaryReader(new System.IO.MemoryStream(br.ReadBytes(byteValueLength))))
                    {
                        ConfigBrawlPKRewardVO vo = new ConfigBrawlPKRewardVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        // A second row with the same id causes Add to throw, so the load does not
                        // finish.
                        tmpDic.Add(vo.id, vo);
                    }
                }
            }

            // The finished table replaces the old one in a single assignment.
            dic = tmpDic;

            analyse();
        }

        public ConfigBrawlPKRewardVO getVO(int key)
        {
            if (dic.ContainsKey(key)) { return dic[key]; }
            return null;
        }

        private void analyse()
        {
        }

        public void complete() { }
        
        public Dictionary<int, ConfigBrawlPKRewardVO> GetAllTab()
        {
            // Returns the live dictionary, not a copy; after Destroy it is the same object, now
            // empty, and a later load swaps in a different dictionary.
            return dic;
        }
    }
}
