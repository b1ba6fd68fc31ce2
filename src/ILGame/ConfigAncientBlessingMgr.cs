/*
 * Loads ancient-blessing rows into a dictionary keyed by id, with getVO for single lookups and
 * getList for all rows. load must run before either, since dic is null until then.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigAncientBlessingMgr : HotSingleton<ConfigAncientBlessingMgr>
    {
        Dictionary<int, ConfigAncientBlessingVO> dic;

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
            // The new dictionary replaces dic only after every record parses; a duplicate id
            // throws and keeps the old table.
            Dictionary<int, ConfigAncientBlessingVO> m_newDic = new Dictionary<int, ConfigAncientBlessingVO>();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigAncientBlessing.bin", true))))
            {
                var dicLength = reader.ReadInt32();
                for (int i = 0; i < dicLength; i++)
                {
                    // Reading the length prefix first keeps each record parse confined to its own
                    // bytes.
                    var len = reader.ReadInt32();
                    using (BinaryReader byte_reader = new BinaryReader(new MemoryStream(reader.ReadBytes(len))))
                    {
                        ConfigAncientBlessingVO vo = new ConfigAncientBlessingVO();
                        vo.readFromBytes(byte_reader);
                        vo.parse();
                        m_newDic.Add(vo.id, vo);
                    }
                }
            }
            dic = m_newDic;
			this.analyse();
        }

        public ConfigAncientBlessingVO getVO(int key)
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

        public List<ConfigAncientBlessingVO> getList()
        {
            // Returns a new list on each call, so callers can change it without touching dic; its
            // order follows dictionary enumeration.
            return new List<ConfigAncientBlessingVO>(dic.Values);
        }
    }
}
