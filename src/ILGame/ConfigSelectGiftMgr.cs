/*
 * Loads the selectable gift table from data/ConfigSelectGift.bin, keyed by id, and filters it by
 * gift library. analyse creates the single reusable result list that GetGiftList fills on every
 * call, so load must run before the first GetGiftList.
 */
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConfigSelectGiftMgr : BrinoVex.HotSingleton<ILGame.ConfigSelectGiftMgr>
    {
        private Dictionary<int, ConfigSelectGiftVO> dic;

        List<ConfigSelectGiftVO> m_giftList;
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
            Dictionary<int, ConfigSelectGiftVO> tempDic = new Dictionary<int, ConfigSelectGiftVO>();
            byte[] bytes = BrinoVex.HotSingleton<BrinoVex.ConfigMgr>.Ins.LoadBytesConfig("data/ConfigSelectGift.bin", true);

            using (BinaryReader br = new BinaryReader(new MemoryStream(bytes)))
            {
                int totalCount = br.ReadInt32();
                for (int i = 0; i < totalCount; i++)
                {
                    int byteLen = br.ReadInt32();
                    using (BinaryReader br2 = new BinaryReader(new MemoryStream(br.ReadBytes(byteLen))))
                    {
                        ConfigSelectGiftVO vo = new ConfigSelectGiftVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        tempDic.Add(vo.id, vo);
                    }
                }
            }
            dic = tempDic;
            analyse();
        }

        public ConfigSelectGiftVO getVO(int key)
        {
            if (dic.ContainsKey(key))
                return dic[key];

            return null;
        }

        public List<ConfigSelectGiftVO> GetGiftList(int giftLibId)
        {
            // The same list instance is cleared and refilled on each call. A list returned earlier
            // therefore changes when GetGiftList is called again, and callers that keep results
            // should copy them.
            m_giftList.Clear();
            foreach (ConfigSelectGiftVO vo in dic.Values)
            {
                // Matches on itemLib. Results follow dic's enumeration order, and no match gives
                // an empty list.
                if (vo.itemLib == giftLibId)
                    m_giftList.Add(vo);
            }
            return m_giftList;
        }

        void analyse()
        {
            // Created only here, so m_giftList is null until load has called analyse.
            m_giftList = new List<ConfigSelectGiftVO>();
        }

        public void complete()
        { }
    }

}
