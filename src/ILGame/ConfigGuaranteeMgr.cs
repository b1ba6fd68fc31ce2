/*
 * Loads the guarantee table from a binary config into a map keyed by each row's ID, and offers
 * lookup by key or a list of all rows. load has to run before getVO or getList, since both read
 * dic, which starts out null. analyse and complete have no body, and Destroy just clears dic.
 */
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigGuaranteeMgr : HotSingleton<ConfigGuaranteeMgr>
    {
        private Dictionary<int, ConfigGuaranteeVO> dic;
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
            Dictionary<int, ConfigGuaranteeVO> dictionary=new Dictionary<int, ConfigGuaranteeVO>();
            using (System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigGuarantee.bin",isBin: true))))
            {
                // The first int32 is the row count. Each row follows as an int32 byte length plus
                // that many bytes.
                int num = binaryReader.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    int count = binaryReader.ReadInt32();
                    // A per-row reader confines readFromBytes to its own bytes and keeps the outer
                    // stream aligned.
                    using (System.IO.BinaryReader binaryReader2 = new System.IO.BinaryReader(new System.IO.MemoryStream(binaryReader.ReadBytes(count))))
                    {
                        ConfigGuaranteeVO cvo = new ConfigGuaranteeVO();
                        cvo.readFromBytes(binaryReader2);
                        cvo.parse();
                        // A duplicate ID throws from Add. The table is built locally and assigned
                        // after the loop, so a failed load keeps the old dic.
                        dictionary.Add(cvo.ID, cvo);
                    }
                }
            }
            dic=dictionary;
            analyse();
        }

        public ConfigGuaranteeVO getVO(int key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }
        
        /// <summary>
        /// Builds a new list on each call, so callers may reorder or trim it without touching dic.
        /// Row order follows dic's enumeration.
        /// </summary>
        public List<ConfigGuaranteeVO> getList() {
            return new List<ConfigGuaranteeVO>(dic.Values);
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
