/*
 * Loads the battle soul flow table from its binary blob into a dictionary keyed by record id, for
 * lookups by id. getVO depends on load having run first, since dic is null until the first load.
 */
namespace ILGame
{
    public class ConfigBattleSoulFlowMgr : BrinoVex.HotSingleton<ConfigBattleSoulFlowMgr>
    {
        private System.Collections.Generic.Dictionary<int, ConfigBattleSoulFlowVO> dic;

        public override void Destroy()
        {
            if (dic != null) { dic.Clear(); }
        }
   
        protected override void Init() { }
    
        public void load()
        {
            System.Collections.Generic.Dictionary<int, ConfigBattleSoulFlowVO> tmpDic = new System.Collections.Generic.Dictionary<int, ConfigBattleSoulFlowVO>();

            using (System.IO.BinaryReader br = new System.IO.BinaryReader(new System.IO.MemoryStream(BrinoVex.HotSingleton<BrinoVex.ConfigMgr>.Ins.LoadBytesConfig("data/ConfigBattleSoulFlow.bin", true))))
            {
                int length = br.ReadInt32();
                for (int i = 0; i < length; i++)
                {
                    // This length prefix gives the size of one record; ReadBytes takes exactly
                    // that block, so the next prefix is found even if the VO reads less.
                    int byteValueLength = br.ReadInt32();
                    using (System.IO.BinaryReader br2 = new System.IO.BinaryReader(new System.IO.MemoryStream(br.ReadBytes(byteValueLength))))
                    {
                        ConfigBattleSoulFlowVO vo = new ConfigBattleSoulFlowVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        // A repeated id makes Add throw, and the whole load then aborts.
                        tmpDic.Add(vo.id, vo);
                    }
                }
            }

            // Assigned last, so readers never see a half-filled table.
            dic = tmpDic;

            analyse();
        }

        public ConfigBattleSoulFlowVO getVO(int key)
        {
            // Missing ids give null, so callers must check the result.
            if (dic.ContainsKey(key)) { return dic[key]; }
            return null;
        }

        private void analyse()
        {
        }

        public void complete() { }
    }
}
