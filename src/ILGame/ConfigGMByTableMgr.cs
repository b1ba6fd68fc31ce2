/*
 * Reads the GMByTable rows from a binary file into an ID-keyed dictionary. It exposes lookup by ID
 * plus the dictionary itself through GetDic.
 */
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class ConfigGMByTableMgr : HotSingleton<ConfigGMByTableMgr>
    {
        Dictionary<int, ConfigGMByTableVO> dic;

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
            // Assigned to dic only after all records are read, so a failed load keeps the earlier
            // rows.
            var newLoadDic = new Dictionary<int, ConfigGMByTableVO>();
            using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigGMByTable.bin", true))))
            {
            var num = reader.ReadInt32();
            for (var c = 0; c < num; c++)
            {
            var size = reader.ReadInt32();
            using (var reader1 = new System.IO.BinaryReader(new System.IO.MemoryStream(reader.ReadBytes(size))))
            {
            ConfigGMByTableVO vo = new ConfigGMByTableVO();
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
        /// Returns null when the key is absent.
        /// </summary>
        public ConfigGMByTableVO getVO(int key)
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

        /// <summary>
        /// Returns the live dictionary, not a copy, so changes made through it are visible to
        /// getVO. It is null until the first load.
        /// </summary>
        public Dictionary<int, ConfigGMByTableVO> GetDic()
        {
            return dic;
        }

    }
}
