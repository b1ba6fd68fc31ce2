/*
 * Loads battle-command-type rows from a binary config into a dictionary keyed by id. getVO looks
 * up a single row and returns null for an unknown key, and getList returns all rows. load must run
 * before either, since dic stays null until then.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigBattleCmdTypeMgr : HotSingleton<ConfigBattleCmdTypeMgr>
    {
        Dictionary<int, ConfigBattleCmdTypeVO> dic;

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
            // Records fill a fresh dictionary that replaces dic only after all of them parse, so a
            // duplicate id throws and keeps the previous table.
            Dictionary<int, ConfigBattleCmdTypeVO> m_newDic = new Dictionary<int, ConfigBattleCmdTypeVO>();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigBattleCmdType.bin", true))))
            {
                var dicLength = reader.ReadInt32();
                for (int i = 0; i < dicLength; i++)
                {
                    // Each record is parsed from exactly len bytes, so the next length prefix is
                    // read at the right offset.
                    var len = reader.ReadInt32();
                    using (BinaryReader byte_reader = new BinaryReader(new MemoryStream(reader.ReadBytes(len))))
                    {
                        ConfigBattleCmdTypeVO vo = new ConfigBattleCmdTypeVO();
                        vo.readFromBytes(byte_reader);
                        vo.parse();
                        m_newDic.Add(vo.id, vo);
                    }
                }
            }
            dic = m_newDic;
			this.analyse();
        }

        public ConfigBattleCmdTypeVO getVO(int key)
        {
            if (dic.ContainsKey(key))
                return dic[key];
            return null;
        }

        public List<ConfigBattleCmdTypeVO> getList()
        {
            // Returns a new list on each call, so callers may change it freely; its order follows
            // dictionary enumeration.
            return new List<ConfigBattleCmdTypeVO>(dic.Values);
        }

        private void analyse()
        {
        }

        public void complete()
        {
        }
    }
}
