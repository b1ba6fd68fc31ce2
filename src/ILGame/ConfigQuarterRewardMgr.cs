/*
 * Loads the quarter reward table from binary config into an id-keyed dictionary and keeps a flat
 * list of its entries. load reads a 32-bit record count and length-prefixed blocks, each parsed by
 * a new ConfigQuarterRewardVO. It then installs the table and calls analyse, which refills the
 * list. getRewardVOList therefore returns an empty list before load and the current entries after
 * it.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigQuarterRewardMgr : HotSingleton<ConfigQuarterRewardMgr>
    {
        private Dictionary<int, ConfigQuarterRewardVO> dic;
        /// <summary>
        /// Created once and reused; each refill clears and repopulates this same instance.
        /// </summary>
        private List<ConfigQuarterRewardVO> rewardVOList = new List<ConfigQuarterRewardVO>();
        /// <summary>
        /// Only dic is cleared; rewardVOList keeps its entries until the next load.
        /// </summary>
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
            Dictionary<int, ConfigQuarterRewardVO> dic = new Dictionary<int, ConfigQuarterRewardVO>();
            byte[] bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigQuarterReward.bin", true);
            MemoryStream stream = new MemoryStream(bytes);
            using (BinaryReader binReader = new BinaryReader(stream))
            {
                int keyCount = binReader.ReadInt32();
                for (int i = 0; i < keyCount; i++)
                {
                    int arrayLength = binReader.ReadInt32();
                    byte[] keyBytes = binReader.ReadBytes(arrayLength);
                    using (BinaryReader tableBinReader = new BinaryReader(new MemoryStream(keyBytes)))
                    {
                        ConfigQuarterRewardVO vo = new ConfigQuarterRewardVO();
                        vo.readFromBytes(tableBinReader);
                        vo.parse();
                        dic.Add(vo.id, vo);
                    }
                }
            }
            this.dic = dic;
            analyse();
        }

        public ConfigQuarterRewardVO getVO(int key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }

        private void analyse()
        {
            // Must run after this.dic is assigned, since it reads the field.
            setRewardVOList();
        }

        public void complete()
        {
        }

        /// <summary>
        /// Clearing first keeps a second load from duplicating entries. The order follows dic's
        /// enumeration order.
        /// </summary>
        private void setRewardVOList()
        {
            rewardVOList.Clear();
            foreach (KeyValuePair<int, ConfigQuarterRewardVO> item in dic)
            {
                rewardVOList.Add(item.Value);
            }
        }

        /// <summary>
        /// 获取签到奖励集合
        /// </summary>
        public List<ConfigQuarterRewardVO> getRewardVOList()
        {
            // Returns the shared list, so changes made by callers affect later calls.
            return rewardVOList;
        }
    }

}
