/*
 * Loads the ConfigNationalShopTimeBoxReward binary table into a dictionary keyed by each record's
 * upper-case ID and serves lookups by key. load has to run before getVO, because dic is null until
 * then. Destroy empties the table but does not null it.
 */
namespace ILGame
{
    using System.IO;
    using System.Collections.Generic;
    using BrinoVex;

    public class ConfigNationalShopTimeBoxRewardMgr : HotSingleton<ConfigNationalShopTimeBoxRewardMgr>
    {
        private Dictionary<int, ConfigNationalShopTimeBoxRewardVO> dic;

        public override void Destroy()
        {
            if(dic!=null)
            {
                dic.Clear();
            }
        }


        protected override void Init()
        {
        }

        public void load()
        {
            // Filled locally and stored only after the whole file has parsed, so an exception
            // leaves the previous table.
            Dictionary<int, ConfigNationalShopTimeBoxRewardVO> _dic = new Dictionary<int, ConfigNationalShopTimeBoxRewardVO>();
            byte[] _bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigNationalShopTimeBoxReward.bin", true);
            
            using (BinaryReader br = new BinaryReader(new MemoryStream(_bytes)))
            {
                int len = br.ReadInt32();
                for(int i=0;i<len;i++)
                {
                    // The Int32 length prefix limits each record to its own slice, so the outer
                    // reader moves to the next record correctly.
                    int length = br.ReadInt32();
                    var buffer = br.ReadBytes(length);
                    using (BinaryReader descbr = new BinaryReader(new MemoryStream(buffer)))
                    {
                        ConfigNationalShopTimeBoxRewardVO vo = new ConfigNationalShopTimeBoxRewardVO();
                        vo.readFromBytes(descbr);
                        vo.parse();
                        // Add throws on a repeated ID, which stops the load before dic is
                        // assigned.
                        _dic.Add(vo.ID, vo);
                    }
                }

            }
             
            dic = _dic;
            analyse();
        }

	    public ConfigNationalShopTimeBoxRewardVO getVO(int key)
        {
            // Gives null for a key that is not present.
            return dic.ContainsKey(key)? dic[key]: null;
        }

        private void analyse()
        {
        
        }

        public void complete()
        {
        }
    }
}
