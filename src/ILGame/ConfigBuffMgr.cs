/*
 * Reads the buff table from its binary blob into a dictionary keyed by buff record id and returns
 * rows by id. load must run before getVO.
 */
namespace ILGame
{
    public class ConfigBuffMgr : BrinoVex.HotSingleton<ConfigBuffMgr>
    {
        private System.Collections.Generic.Dictionary<int, ConfigBuffVO> dic;

        public override void Destroy()
        {
            if (dic != null) { dic.Clear(); }
        }
   
        protected override void Init() { }
    
        public void load()
        {
            System.Collections.Generic.Dictionary<int, ConfigBuffVO> tmpDic = new System.Collections.Generic.Dictionary<int, ConfigBuffVO>();

            using (System.IO.BinaryReader br = new System.IO.BinaryReader(new System.IO.MemoryStream(BrinoVex.HotSingleton<BrinoVex.ConfigMgr>.Ins.LoadBytesConfig("data/ConfigBuff.bin", true))))
            {
                int length = br.ReadInt32();
                for (int i = 0; i < length; i++)
                {
                    // Reads the size of the next record so that its bytes can be read apart from
                    // the rest of the stream.
                    int byteValueLength = br.ReadInt32();
                    using (System.IO.BinaryReader br2 = new System.IO.BinaryReader(new System.IO.MemoryStream(br.ReadBytes(byteValueLength))))
                    {
                        ConfigBuffVO vo = new ConfigBuffVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        // Add throws if an id repeats, which ends the load.
                        tmpDic.Add(vo.id, vo);
                    }
                }
            }

            // The old table stays in use until every record has been read.
            dic = tmpDic;

            analyse();
        }

        public ConfigBuffVO getVO(int key)
        {
            // Returns null when no buff has this id.
            if (dic.ContainsKey(key)) { return dic[key]; }
            return null;
        }

        private void analyse()
        {
        }

        public void complete() { }
    }
}
