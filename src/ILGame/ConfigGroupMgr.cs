/*
 * Reads the group table from a binary config into a dictionary keyed by each row's id and looks
 * rows up by key. load must finish before getVO is called, because dic is null until then. analyse
 * and complete are empty, and Destroy only clears the map.
 */
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigGroupMgr : HotSingleton<ConfigGroupMgr>
    {
        private Dictionary<int, ConfigGroupVO> dic;
        public override void Destroy()
        {
            if (dic!=null)
            {
                dic.Clear();
            }
        }

        protected override void Init()
        {
        }

        public void load()
        {
            Dictionary<int, ConfigGroupVO> dictionary=new Dictionary<int, ConfigGroupVO>();
            using (System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigGroup.bin",isBin: true))))
            {
                // The format is an int32 record count, then for each record an int32 length prefix
                // and that many bytes.
                int num = binaryReader.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    int count = binaryReader.ReadInt32();
                    // Each record's bytes get their own reader. A record that reads fewer bytes
                    // than its prefix does not shift the start of the next record.
                    using (System.IO.BinaryReader binaryReader2 = new System.IO.BinaryReader(new System.IO.MemoryStream(binaryReader.ReadBytes(count))))
                    {
                        ConfigGroupVO cvo = new ConfigGroupVO();
                        cvo.readFromBytes(binaryReader2);
                        cvo.parse();
                        // Add throws on a repeated id. Since dic is swapped only after the loop,
                        // the earlier table survives.
                        dictionary.Add(cvo.id, cvo);
                    }
                }
            }
            dic=dictionary;
            analyse();
        }

        /// <summary>
        /// Returns null for an unknown key instead of throwing.
        /// </summary>
        public ConfigGroupVO getVO(int key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }

        private void analyse()
        {
        }

        public void complete()
        {
        }
        #region 用户自定义方法
        #endregion
    }
}
