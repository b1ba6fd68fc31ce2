/*
 * Loads the brave award table and, right after loading, copies every record into braveAwardVOList,
 * so callers can walk all rows without using the dictionary. analyse fills the list during load;
 * before any load it is empty, not null.
 */
namespace ILGame
{
    using System.Collections.Generic;

    public class ConfigBraveAwardMgr : BrinoVex.HotSingleton<ConfigBraveAwardMgr>
    {
        private Dictionary<int, ConfigBraveAwardVO> dic;
        //战力碾压排名奖励的tabel
        private List<ConfigBraveAwardVO> braveAwardVOList = new List<ConfigBraveAwardVO>();
        
        public override void Destroy()
        {
            if (dic != null) { dic.Clear(); }
        }

        protected override void Init() { }

        public void load()
        {
            Dictionary<int, ConfigBraveAwardVO> tmpDic = new Dictionary<int, ConfigBraveAwardVO>();

            using (System.IO.BinaryReader br = new System.IO.BinaryReader(new System.IO.MemoryStream(BrinoVex.HotSingleton<BrinoVex.ConfigMgr>.Ins.LoadBytesConfig("data/ConfigBraveAward.bin", true))))
            {
                int length = br.ReadInt32();
                for (int i = 0; i < length; i++)
                {
                    int byteValueLength = br.ReadInt32();
                    using (System.IO.BinaryReader br2 = new System.IO.BinaryReader(new System.IO.MemoryStream(br.ReadBytes(byteValueLength))))
                    {
                        ConfigBraveAwardVO vo = new ConfigBraveAwardVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        tmpDic.Add(vo.id, vo);
                    }
                }
            }

            dic = tmpDic;

            analyse();
        }

        public ConfigBraveAwardVO getVO(int key)
        {
            if (dic.ContainsKey(key)) { return dic[key]; }
            return null;
        }

        private void analyse()
        {
            //战力碾压排名奖励的tabel
            setBraveAwardVOList();
        }

        public void complete() { }

        /// <summary>
        /// 战力碾压排名奖励的tabel
        /// </summary>
        private void setBraveAwardVOList()
        {
            // Cleared first, so a repeated load replaces the rows instead of appending a second
            // copy.
            braveAwardVOList.Clear();
            foreach (KeyValuePair<int, ConfigBraveAwardVO> pair in dic)
            {
                // No sorting is applied; rows keep dictionary enumeration order.
                braveAwardVOList.Add(pair.Value);
            }
        }
        /// <summary>
        /// 战力碾压排名奖励的tabel
        /// </summary>
        public List<ConfigBraveAwardVO> getBraveAwardVOList()
        {
            // Hands out the live list that setBraveAwardVOList refills, so callers should not keep
            // it across a reload if they expect a snapshot.
            return braveAwardVOList;
        }
    }
}
