/*
 * Loads the sharp cost table from data/ConfigSharpCost.bin into a dictionary keyed by sharpId. It
 * offers lookup by that key and a check of whether an entry counts as an upgrade. Both queries
 * read dic and need load to have run.
 */
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConfigSharpCostMgr : BrinoVex.HotSingleton<ILGame.ConfigSharpCostMgr>
    {
        private Dictionary<int, ConfigSharpCostVO> dic;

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
            Dictionary<int, ConfigSharpCostVO> tempDic = new Dictionary<int, ConfigSharpCostVO>();
            byte[] bytes = BrinoVex.HotSingleton<BrinoVex.ConfigMgr>.Ins.LoadBytesConfig("data/ConfigSharpCost.bin", true);

            using (BinaryReader br = new BinaryReader(new MemoryStream(bytes)))
            {
                int totalCount = br.ReadInt32();
                for (int i = 0; i < totalCount; i++)
                {
                    int byteLen = br.ReadInt32();
                    using (BinaryReader br2 = new BinaryReader(new MemoryStream(br.ReadBytes(byteLen))))
                    {
                        ConfigSharpCostVO vo = new ConfigSharpCostVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        // Records are keyed by sharpId, so both getVO and JudgeIsUpgrade take a
                        // sharpId.
                        tempDic.Add(vo.sharpId, vo);
                    }
                }
            }
            dic = tempDic;
            analyse();
        }

        public ConfigSharpCostVO getVO(int key)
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

        /// <summary> 判断是否是强化效果 </summary>
        public bool JudgeIsUpgrade(int id)
        {
            // Returns true only when a record exists and its successReward is non-zero. An unknown
            // id and a successReward of 0 both give false.
            if (dic.ContainsKey(id) && dic[id].successReward != 0)
                return true;
            return false;
        }
    }

}
