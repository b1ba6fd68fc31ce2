/*
 * Loads the function-open table from a binary config into a dictionary keyed by ID and answers
 * lookups by ID. analyse and complete are empty.
 */
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class ConfigFunctionOpenMgr : HotSingleton<ConfigFunctionOpenMgr>
    {
        Dictionary<int, ConfigFunctionOpenVO> dic;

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
            // A reload builds a whole new dictionary, so rows dropped from the file disappear. A
            // duplicate ID stops the load and keeps the old table.
            var newLoadDic = new Dictionary<int, ConfigFunctionOpenVO>();
            using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigFunctionOpen.bin", true))))
            {
            var num = reader.ReadInt32();
            for (var c = 0; c < num; c++)
            {
            // Byte length of the next record.
            var size = reader.ReadInt32();
            using (var reader1 = new System.IO.BinaryReader(new System.IO.MemoryStream(reader.ReadBytes(size))))
            {
            ConfigFunctionOpenVO vo = new ConfigFunctionOpenVO();
            vo.readFromBytes(reader1);
            vo.parse();
            newLoadDic.Add(vo.ID, vo);
            }
            }
            }
            dic = newLoadDic;
            analyse();
        }


        /// <summary>
        /// Returns null for missing IDs. load must run first.
        /// </summary>
        public ConfigFunctionOpenVO getVO(int key)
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
