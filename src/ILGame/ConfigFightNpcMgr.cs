/*
 * Loads the fight NPC table from a binary file into an ID-keyed dictionary. Besides plain lookup,
 * it offers a helper that gathers a row's four askbattlemsg values into a list.
 */
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class ConfigFightNpcMgr : HotSingleton<ConfigFightNpcMgr>
    {
        Dictionary<int, ConfigFightNpcVO> dic;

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
            var newLoadDic = new Dictionary<int, ConfigFightNpcVO>();
            using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigFightNpc.bin", true))))
            {
            var num = reader.ReadInt32();
            for (var c = 0; c < num; c++)
            {
            var size = reader.ReadInt32();
            using (var reader1 = new System.IO.BinaryReader(new System.IO.MemoryStream(reader.ReadBytes(size))))
            {
            ConfigFightNpcVO vo = new ConfigFightNpcVO();
            vo.readFromBytes(reader1);
            vo.parse();
            // Keyed by ID. A repeated ID makes Add throw, and the load stops before dic is
            // replaced.
            newLoadDic.Add(vo.ID, vo);
            }
            }
            }
            dic = newLoadDic;
            analyse();
        }


        public ConfigFightNpcVO getVO(int key)
        {
            if (dic.ContainsKey(key))
                return dic[key];
            
            return null;
        }

        /// <summary>
        /// The id must exist. getVO returns null for a missing id, and the field reads below would
        /// then throw.
        /// </summary>
        public List<int> GetAskbattlemsgBy(int id)
        {
            List<int> list = new List<int>();
            ConfigFightNpcVO config = HotSingleton<ConfigFightNpcMgr>.Ins.getVO(id);
            // Values of zero or below are skipped and the rest keep field order, e.g. 12, 0, 5, -1
            // gives [12, 5].
            if (config.askbattlemsg1>0)
            {
                list.Add(config.askbattlemsg1);
            }
            if (config.askbattlemsg2 > 0)
            {
                list.Add(config.askbattlemsg2);
            }
            if (config.askbattlemsg3 > 0)
            {
                list.Add(config.askbattlemsg3);
            }
            if (config.askbattlemsg4 > 0)
            {
                list.Add(config.askbattlemsg4);
            }

            // A new list is built on each call, so changing it does not affect the config row.
            return list;

        }

        void analyse()
        {
        }

        public void complete()
        {
        }

    }
}
