/*
 * Reads the guide table from a binary config, keys rows by id, and keeps a flat list of all rows
 * for lookups by guideId. load fills dic and then analyse copies its values into configGuideVOs.
 * Every guideId query scans that list, so none of them works before load. Destroy clears dic but
 * leaves the list in place.
 */
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigGuideMgr : HotSingleton<ConfigGuideMgr>
    {
        private Dictionary<int, ConfigGuideVO> dic;
        public override void Destroy()
        {
            if (dic!=null)
            {
                dic.Clear();
            }
        }

        protected override void Init()
        {
        }

        public void load()
        {
            Dictionary<int, ConfigGuideVO> dictionary=new Dictionary<int, ConfigGuideVO>();
            using (System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigGuide.bin",isBin: true))))
            {
                // The stream is an int32 row count followed by, for each row, an int32 length and
                // that many bytes.
                int num = binaryReader.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    int count = binaryReader.ReadInt32();
                    // Each row is parsed from its own reader, so the outer reader moves exactly by
                    // the length prefix.
                    using (System.IO.BinaryReader binaryReader2 = new System.IO.BinaryReader(new System.IO.MemoryStream(binaryReader.ReadBytes(count))))
                    {
                        ConfigGuideVO cvo = new ConfigGuideVO();
                        cvo.readFromBytes(binaryReader2);
                        cvo.parse();
                        // Add throws on a repeated id, and dic keeps its previous contents because
                        // it is assigned only after the loop.
                        dictionary.Add(cvo.id, cvo);
                    }
                }
            }
            dic=dictionary;
            analyse();
        }

        public ConfigGuideVO getVO(int key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }

        /// <summary>
        /// A snapshot of dic.Values taken by analyse. All guideId queries scan it linearly.
        /// </summary>
        private List<ConfigGuideVO> configGuideVOs;
        /// <summary>
        /// 获取引导表中的第一个配置
        /// </summary>
        /// <param name="id">引导序列id[guideId]</param>
        public ConfigGuideVO GetConfigByGuideId(int id)
        {
            // Takes element 0 of the matching rows, so it throws ArgumentOutOfRangeException when
            // no row has that guideId. Which row comes first depends on the list's order.
            return GetConfigListByGuideId(id)[0];
        }

        /// <summary>
        /// 获取所有引导表中的配置
        /// </summary>
        /// <param name="id">引导序列id[guideId]</param>
        public List<ConfigGuideVO> GetConfigListByGuideId(int id)
        {
            // FindAll returns a new list on each call, in the same order as configGuideVOs. The
            // list is empty when nothing matches.
            return configGuideVOs.FindAll(a => a.guideId == id);
        }
        /// <summary>
        /// 获取所有引导的配置
        /// </summary>
        public List<ConfigGuideVO> GetConfigGuides()
        {
            // Returns the shared list itself. Changing it changes what the guideId lookups find.
            return configGuideVOs;
        }

        private void analyse()
        {
            configGuideVOs=new List<ConfigGuideVO>(dic.Values);
        }

        public void complete()
        {
        }
        #region 用户自定义方法
        #endregion
    }
}
