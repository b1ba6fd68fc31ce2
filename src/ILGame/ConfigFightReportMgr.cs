/*
 * Reads the fight report table from a binary config into a dictionary keyed by id and serves
 * lookups. analyse and complete are empty hooks here.
 */
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class ConfigFightReportMgr : HotSingleton<ConfigFightReportMgr>
    {
        Dictionary<int, ConfigFightReportVO> dic;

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
            // Building into a local dictionary means dic changes only once all records have been
            // read and parsed.
            var newLoadDic = new Dictionary<int, ConfigFightReportVO>();
            using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigFightReport.bin", true))))
            {
            var num = reader.ReadInt32();
            for (var c = 0; c < num; c++)
            {
            // Each record has a length prefix. The record bytes get their own reader, so a short
            // read stays within that record.
            var size = reader.ReadInt32();
            using (var reader1 = new System.IO.BinaryReader(new System.IO.MemoryStream(reader.ReadBytes(size))))
            {
            ConfigFightReportVO vo = new ConfigFightReportVO();
            vo.readFromBytes(reader1);
            vo.parse();
            newLoadDic.Add(vo.id, vo);
            }
            }
            }
            dic = newLoadDic;
            analyse();
        }


        /// <summary>
        /// Returns null when the key is absent.
        /// </summary>
        public ConfigFightReportVO getVO(int key)
        {
            if (dic.ContainsKey(key))
                return dic[key];
            
            return null;
        }

        void analyse()
        {
        }

        public void complete()
        {
        }

    }
}
