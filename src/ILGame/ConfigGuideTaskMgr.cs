/*
 * Reads the guide task table from a binary config into a dictionary keyed by each row's Id, and
 * returns rows by key. dic remains null until load runs, so getVO depends on load having been
 * called first. Destroy only clears the map, and analyse and complete are empty.
 */
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigGuideTaskMgr : HotSingleton<ConfigGuideTaskMgr>
    {
        private Dictionary<int, ConfigGuideTaskVO> dic;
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
            Dictionary<int, ConfigGuideTaskVO> dictionary=new Dictionary<int, ConfigGuideTaskVO>();
            using (System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigGuideTask.bin",isBin: true))))
            {
                // The file starts with an int32 row count. Each row is an int32 length followed by
                // that many bytes.
                int num = binaryReader.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    int count = binaryReader.ReadInt32();
                    // Giving each row its own reader stops readFromBytes from running into the
                    // next row.
                    using (System.IO.BinaryReader binaryReader2 = new System.IO.BinaryReader(new System.IO.MemoryStream(binaryReader.ReadBytes(count))))
                    {
                        ConfigGuideTaskVO cvo = new ConfigGuideTaskVO();
                        cvo.readFromBytes(binaryReader2);
                        cvo.parse();
                        // A duplicate Id throws. The old dic is replaced only once every row has
                        // loaded.
                        dictionary.Add(cvo.Id, cvo);
                    }
                }
            }
            dic=dictionary;
            analyse();
        }

        /// <summary>
        /// Returns null when the key is absent.
        /// </summary>
        public ConfigGuideTaskVO getVO(int key)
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
