/*
 * Reads the brave realm table from its binary blob into a dictionary keyed by record id, for
 * lookups by id. load must precede getVO, since the dictionary is null before that.
 */
namespace ILGame
{
    public class ConfigBraveRealmMgr : BrinoVex.HotSingleton<ConfigBraveRealmMgr>
    {
        private System.Collections.Generic.Dictionary<int, ConfigBraveRealmVO> dic;

        public override void Destroy()
        {
            if (dic != null) { dic.Clear(); }
        }
   
        protected override void Init() { }
    
        public void load()
        {
            System.Collections.Generic.Dictionary<int, ConfigBraveRealmVO> tmpDic = new System.Collections.Generic.Dictionary<int, ConfigBraveRealmVO>();

            using (System.IO.BinaryReader br = new System.IO.BinaryReader(new System.IO.MemoryStream(BrinoVex.HotSingleton<BrinoVex.ConfigMgr>.Ins.LoadBytesConfig("data/ConfigBraveRealm.bin", true))))
            {
                int length = br.ReadInt32();
                for (int i = 0; i < length; i++)
                {
                    // Each record is stored as an Int32 size followed by that many bytes, which
                    // are read through a reader of their own.
                    int byteValueLength = br.ReadInt32();
                    using (System.IO.BinaryReader br2 = new System.IO.BinaryReader(new System.IO.MemoryStream(br.ReadBytes(byteValueLength))))
                    {
                        ConfigBraveRealmVO vo = new ConfigBraveRealmVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        // A duplicate id makes Add throw and stops the load.
                        tmpDic.Add(vo.id, vo);
                    }
                }
            }

            // Published only after the loop finishes, so a failed load keeps the earlier table.
            dic = tmpDic;

            analyse();
        }

        public ConfigBraveRealmVO getVO(int key)
        {
            // Unknown ids return null.
            if (dic.ContainsKey(key)) { return dic[key]; }
            return null;
        }

        private void analyse()
        {
        }

        public void complete() { }
    }
}
