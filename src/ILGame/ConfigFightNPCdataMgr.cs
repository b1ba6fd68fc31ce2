/*
 * Parses the fight NPC data table from its binary file into an id-keyed dictionary and answers
 * lookups by id. It has no derived collections to rebuild.
 */
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class ConfigFightNPCdataMgr : HotSingleton<ConfigFightNPCdataMgr>
    {
        Dictionary<int, ConfigFightNPCdataVO> dic;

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
            var newLoadDic = new Dictionary<int, ConfigFightNPCdataVO>();
            using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigFightNPCdata.bin", true))))
            {
            // The file starts with a record count, and each record is preceded by its byte length.
            var num = reader.ReadInt32();
            for (var c = 0; c < num; c++)
            {
            var size = reader.ReadInt32();
            using (var reader1 = new System.IO.BinaryReader(new System.IO.MemoryStream(reader.ReadBytes(size))))
            {
            ConfigFightNPCdataVO vo = new ConfigFightNPCdataVO();
            vo.readFromBytes(reader1);
            vo.parse();
            newLoadDic.Add(vo.id, vo);
            }
            }
            }
            // Assigned only after the loop finishes, so a read failure or a duplicate id leaves
            // the old dictionary untouched.
            dic = newLoadDic;
            analyse();
        }


        /// <summary>
        /// Unknown keys return null. Calling this before load throws, because dic is still null.
        /// </summary>
        public ConfigFightNPCdataVO getVO(int key)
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
