/*
 * Loads the run-ring task monster drop table from data/ConfigRunRingTaskMonsterDrops.bin into a
 * dictionary keyed by each record's task field, and serves lookups by that key through getVO. load
 * must run before getVO, because dic stays null until then.
 */
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConfigRunRingTaskMonsterDropsMgr : BrinoVex.HotSingleton<ILGame.ConfigRunRingTaskMonsterDropsMgr>
    {
        private Dictionary<int, ConfigRunRingTaskMonsterDropsVO> dic;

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
            Dictionary<int, ConfigRunRingTaskMonsterDropsVO> tempDic = new Dictionary<int, ConfigRunRingTaskMonsterDropsVO>();
            byte[] bytes = BrinoVex.HotSingleton<BrinoVex.ConfigMgr>.Ins.LoadBytesConfig("data/ConfigRunRingTaskMonsterDrops.bin", true);

            using (BinaryReader br = new BinaryReader(new MemoryStream(bytes)))
            {
                int totalCount = br.ReadInt32();
                for (int i = 0; i < totalCount; i++)
                {
                    int byteLen = br.ReadInt32();
                    // Each record is copied into its own stream of byteLen bytes. If readFromBytes
                    // reads fewer bytes than the record holds, the outer reader still lands on the
                    // next length prefix.
                    using (BinaryReader br2 = new BinaryReader(new MemoryStream(br.ReadBytes(byteLen))))
                    {
                        ConfigRunRingTaskMonsterDropsVO vo = new ConfigRunRingTaskMonsterDropsVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        // A repeated task value makes Add throw. dic then keeps its previous
                        // contents, because the swap below is never reached.
                        tempDic.Add(vo.task, vo);
                    }
                }
            }
            dic = tempDic;
            analyse();
        }

        public ConfigRunRingTaskMonsterDropsVO getVO(int key)
        {
            if (dic.ContainsKey(key))
                return dic[key];

            return null;
        }

        void analyse()
        {
        }

        public void complete()
        { }
    }

}
