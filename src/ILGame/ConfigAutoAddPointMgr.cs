/*
 * Loads auto-add-point plans keyed by id and, on the first request, turns them into two cached
 * views of AutoAddPointParam: one keyed by position and one keyed by plan id. Both views end with
 * a sentinel entry whose id is -1 and whose points are zero. GetAutoPointDicByKey builds the views
 * if they are still empty, so it can be called first.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigAutoAddPointMgr : HotSingleton<ConfigAutoAddPointMgr>
    {
        private Dictionary<int, AutoAddPointParam> autoAddPointDic = new Dictionary<int, AutoAddPointParam>();
        private Dictionary<int, AutoAddPointParam> autoAddPointDicByKey = new Dictionary<int, AutoAddPointParam>();

        /// <summary>
        /// A flattened plan: its name and description as ints, plus four point values taken from
        /// planConfig.
        /// </summary>
        public struct AutoAddPointParam
        {
            public int id;
            public int planName;
            public int planDes;
            public int vit;
            public int str;
            public int dex;
            public int tgh;
        }

        Dictionary<int, ConfigAutoAddPointVO> dic;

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
            // The new dictionary becomes dic only after every record parses; a duplicate id throws
            // and keeps the old table.
            Dictionary<int, ConfigAutoAddPointVO> m_newDic = new Dictionary<int, ConfigAutoAddPointVO>();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigAutoAddPoint.bin", true))))
            {
                var dicLength = reader.ReadInt32();
                for (int i = 0; i < dicLength; i++)
                {
                    var len = reader.ReadInt32();
                    using (BinaryReader byte_reader = new BinaryReader(new MemoryStream(reader.ReadBytes(len))))
                    {
                        ConfigAutoAddPointVO vo = new ConfigAutoAddPointVO();
                        vo.readFromBytes(byte_reader);
                        vo.parse();
                        m_newDic.Add(vo.id, vo);
                    }
                }
            }
            dic = m_newDic;
			this.analyse();
        }

        public ConfigAutoAddPointVO getVO(int key)
        {
            if (dic.ContainsKey(key))
                return dic[key];
            return null;
        }
        public Dictionary<int, AutoAddPointParam> GetAutoPointDic()
        {
            // Built once. Later calls return the cached map even if load runs again.
            if (autoAddPointDic.Count > 0)
                return autoAddPointDic;
            int index = 0;
            foreach (var item in dic)
            {
                AutoAddPointParam vo = new AutoAddPointParam();
                vo.id = item.Key;
                vo.planName = item.Value.planName;
                vo.planDes = item.Value.planDes;
                // Rows 0 to 3 of planConfig supply vit, str, tgh and dex, each from its second
                // column.
                vo.vit = item.Value.planConfig[0][1];
                vo.str = item.Value.planConfig[1][1];
                vo.tgh = item.Value.planConfig[2][1];
                vo.dex = item.Value.planConfig[3][1];
                // Position keys follow dictionary enumeration, so three plans get keys 0, 1 and 2.
                autoAddPointDic.Add(index, vo);
                autoAddPointDicByKey.Add(item.Key, vo);
                index++;
            }
            // The sentinel takes the next position (3 in that example) and the key -1; Add throws
            // if a plan already uses id -1.
            AutoAddPointParam last = new AutoAddPointParam();
            last.id = -1;
            last.planName = -1;
            last.planDes = -1;
            last.vit = 0;
            last.str = 0;
            last.tgh = 0;
            last.dex = 0;
            autoAddPointDic.Add(index, last);
            autoAddPointDicByKey.Add(last.id, last);
            return autoAddPointDic;
        }

        public Dictionary<int, AutoAddPointParam> GetAutoPointDicByKey()
        {
            if (autoAddPointDicByKey.Count == 0)
                GetAutoPointDic();
            return autoAddPointDicByKey;
        }

        private void analyse()
        {
        }

        public void complete()
        {
        }
    }
}
