/*
 * Loads the battle soul ORM table from its binary blob into a dictionary keyed by record id, for
 * lookups by id. load has to run before getVO; Destroy clears the table but keeps the dictionary
 * object.
 */
namespace ILGame
{
    public class ConfigBattleSoulORMMgr : BrinoVex.HotSingleton<ConfigBattleSoulORMMgr>
    {
        private System.Collections.Generic.Dictionary<int, ConfigBattleSoulORMVO> dic;

        public override void Destroy()
        {
            if (dic != null) { dic.Clear(); }
        }
   
        protected override void Init() { }
    
        public void load()
        {
            System.Collections.Generic.Dictionary<int, ConfigBattleSoulORMVO> tmpDic = new System.Collections.Generic.Dictionary<int, ConfigBattleSoulORMVO>();

            using (System.IO.BinaryReader br = new System.IO.BinaryReader(new System.IO.MemoryStream(BrinoVex.HotSingleton<BrinoVex.ConfigMgr>.Ins.LoadBytesConfig("data/ConfigBattleSoulORM.bin", true))))
            {
                int length = br.ReadInt32();
                for (int i = 0; i < length; i++)
                {
                    // The record length comes first; the record's bytes are then cut out and read
                    // by a separate reader so that record boundaries stay aligned.
                    int byteValueLength = br.ReadInt32();
                    using (System.IO.BinaryReader br2 = new System.IO.BinaryReader(new System.IO.MemoryStream(br.ReadBytes(byteValueLength))))
                    {
                        ConfigBattleSoulORMVO vo = new ConfigBattleSoulORMVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        // Add rejects a duplicate id with an exception and ends the load early.
                        tmpDic.Add(vo.id, vo);
                    }
                }
            }

            // The new table replaces the old one only once all records have been read.
            dic = tmpDic;

            analyse();
        }

        public ConfigBattleSoulORMVO getVO(int key)
        {
            // Returns null for an id that is not in the table.
            if (dic.ContainsKey(key)) { return dic[key]; }
            return null;
        }

        private void analyse()
        {
        }

        public void complete() { }
    }
}
