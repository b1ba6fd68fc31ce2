/*
 * Loads the activity-jump table from a binary config into a dictionary keyed by each record's ID
 * and serves lookups through getVO, which returns null for an unknown key. load must run first,
 * because dic stays null until then.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigActivitiesJumpMgr : HotSingleton<ConfigActivitiesJumpMgr>
    {
        Dictionary<int, ConfigActivitiesJumpVO> dic;

        public override void Destroy()
        {
            if (dic != null)
                dic.Clear();
        }

        protected override void Init()
        {
        }

        public void load()
        {
            // Fills a fresh dictionary and swaps it in only once all records parse, so a duplicate
            // ID throws and the old table stays.
            Dictionary<int, ConfigActivitiesJumpVO> m_newDic = new Dictionary<int, ConfigActivitiesJumpVO>();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigActivitiesJump.bin", true))))
            {
                var dicLength = reader.ReadInt32();
                for (int i = 0; i < dicLength; i++)
                {
                    // Each record carries its length, and parsing it from its own sub-stream keeps
                    // the outer reader aligned on the next record.
                    var len = reader.ReadInt32();
                    using (BinaryReader byte_reader = new BinaryReader(new MemoryStream(reader.ReadBytes(len))))
                    {
                        ConfigActivitiesJumpVO vo = new ConfigActivitiesJumpVO();
                        vo.readFromBytes(byte_reader);
                        vo.parse();
                        m_newDic.Add(vo.ID, vo);
                    }
                }
            }
            dic = m_newDic;
			this.analyse();
        }

        public ConfigActivitiesJumpVO getVO(int key)
        {
            if (dic.ContainsKey(key))
                return dic[key];
            return null;
        }

        private void analyse()
        {
        }

        public void complete()
        {
        }
    }
}
