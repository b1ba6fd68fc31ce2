/*
 * Loads the daily-activity table from a binary config into a dictionary keyed by id, then groups
 * the entries by factionType in typeDic. load must run before getVO, getDailyVOList or GetAllType,
 * because dic is null until then. GetAllType reads typeDic, which analyse fills right after load
 * and getDailyVOList rebuilds on every call.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigActivitiesDailyMgr : HotSingleton<ConfigActivitiesDailyMgr>
    {
        Dictionary<int, ConfigActivitiesDailyVO> dic;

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
            // Records go into a fresh dictionary that replaces dic only after every record has
            // parsed. A duplicate id throws from Add and leaves the previous table in place.
            Dictionary<int, ConfigActivitiesDailyVO> m_newDic = new Dictionary<int, ConfigActivitiesDailyVO>();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigActivitiesDaily.bin", true))))
            {
                var dicLength = reader.ReadInt32();
                for (int i = 0; i < dicLength; i++)
                {
                    // Each record is length-prefixed and parsed from its own sub-stream, so the
                    // outer reader always advances by exactly len bytes, however much the VO
                    // itself reads.
                    var len = reader.ReadInt32();
                    using (BinaryReader byte_reader = new BinaryReader(new MemoryStream(reader.ReadBytes(len))))
                    {
                        ConfigActivitiesDailyVO vo = new ConfigActivitiesDailyVO();
                        vo.readFromBytes(byte_reader);
                        vo.parse();
                        m_newDic.Add(vo.id, vo);
                    }
                }
            }
            dic = m_newDic;
			this.analyse();
        }

        public ConfigActivitiesDailyVO getVO(int key)
        {
            if (dic.ContainsKey(key))
                return dic[key];
            return null;
        }

        private void analyse()
        {
            // Puts every entry under its factionType, creating that type's list the first time the
            // type appears.
            foreach (var item in dic)
            {
                if (!typeDic.ContainsKey(item.Value.factionType))
                {
                    typeDic.Add(item.Value.factionType, new List<ConfigActivitiesDailyVO>());
                }
                this.typeDic[item.Value.factionType].Add(item.Value);
            }
        }

        public void complete()
        {
        }

        List<ConfigActivitiesDailyVO> configActivitiesDailyVO = new List<ConfigActivitiesDailyVO>();
        Dictionary<int, List<ConfigActivitiesDailyVO>> typeDic = new Dictionary<int, List<ConfigActivitiesDailyVO>>();
        /// <summary>
        /// Returns the same shared list instance each time, cleared and refilled together with
        /// typeDic, so a caller holding it sees it change on the next call.
        /// </summary>
        public List<ConfigActivitiesDailyVO> getDailyVOList()
        {
            typeDic.Clear();
            configActivitiesDailyVO.Clear();
            foreach (var item in dic)
            {
                configActivitiesDailyVO.Add(item.Value);
                if (!typeDic.ContainsKey(item.Value.factionType))
                {
                    typeDic.Add(item.Value.factionType, new List<ConfigActivitiesDailyVO>());
                }
                this.typeDic[item.Value.factionType].Add(item.Value);
            }
            return configActivitiesDailyVO;
        }

        public List<int> GetAllType()
        {
            // Copies the faction types out of typeDic and sorts them ascending; for example, keys
            // {3,1,2} give [1,2,3].
            List<int> keylist = new List<int>(typeDic.Keys);
            keylist.Sort();
            return keylist;
        }
    }
}
