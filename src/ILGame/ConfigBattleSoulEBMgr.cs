/*
 * Reads the battle soul EB table from a binary config blob into a dictionary keyed by record id
 * and answers lookups by id. load must run before getVO, because dic stays null until then;
 * Destroy only empties the dictionary.
 */
namespace ILGame
{
    public class ConfigBattleSoulEBMgr : BrinoVex.HotSingleton<ConfigBattleSoulEBMgr>
    {
        private System.Collections.Generic.Dictionary<int, ConfigBattleSoulEBVO> dic;

        public override void Destroy()
        {
            if (dic != null) { dic.Clear(); }
        }
   
        protected override void Init() { }
    
        public void load()
        {
            System.Collections.Generic.Dictionary<int, ConfigBattleSoulEBVO> tmpDic = new System.Collections.Generic.Dictionary<int, ConfigBattleSoulEBVO>();

            using (System.IO.BinaryReader br = new System.IO.BinaryReader(new System.IO.MemoryStream(BrinoVex.HotSingleton<BrinoVex.ConfigMgr>.Ins.LoadBytesConfig("data/ConfigBattleSoulEB.bin", true))))
            {
                int length = br.ReadInt32();
                for (int i = 0; i < length; i++)
                {
                    // Each record carries an Int32 byte count in front of it and is parsed from
                    // its own stream, so the outer reader always moves exactly that many bytes,
                    // however much the VO reads.
                    int byteValueLength = br.ReadInt32();
                    using (System.IO.BinaryReader br2 = new System.IO.BinaryReader(new System.IO.MemoryStream(br.ReadBytes(byteValueLength))))
                    {
                        ConfigBattleSoulEBVO vo = new ConfigBattleSoulEBVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        // Dictionary.Add throws on a duplicate id, which stops the load before dic
                        // is replaced.
                        tmpDic.Add(vo.id, vo);
                    }
                }
            }

            // The table is swapped in only after every record has parsed, so a failing record
            // leaves the previous table in place.
            dic = tmpDic;

            analyse();
        }

        public ConfigBattleSoulEBVO getVO(int key)
        {
            // An unknown key returns null instead of throwing.
            if (dic.ContainsKey(key)) { return dic[key]; }
            return null;
        }

        private void analyse()
        {
        }

        public void complete() { }
    }
}
