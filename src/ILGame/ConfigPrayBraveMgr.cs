/*
 * Loads the pray brave table into a dictionary keyed by each VO's ID, and offers single lookups
 * plus a list of every entry. The input is a 32-bit count, then for each record a 32-bit length
 * and its bytes, each fed to its own ConfigPrayBraveVO for readFromBytes and parse. Callers need
 * load before getVO or getActiveList, as both read dic.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigPrayBraveMgr : HotSingleton<ConfigPrayBraveMgr>
    {
        private Dictionary<int, ConfigPrayBraveVO> dic;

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
            // The dictionary is filled locally and swapped in at the end, so an exception mid-load
            // keeps the prior data.
            Dictionary<int, ConfigPrayBraveVO> dic = new Dictionary<int, ConfigPrayBraveVO>();
            byte[] bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigPrayBrave.bin", true);
            MemoryStream stream = new MemoryStream(bytes);
            using (BinaryReader binReader = new BinaryReader(stream))
            {
                int keyCount = binReader.ReadInt32();
                for (int i = 0; i < keyCount; i++)
                {
                    int arrayLength = binReader.ReadInt32();
                    byte[] keyBytes = binReader.ReadBytes(arrayLength);
                    using (BinaryReader tableBinReader = new BinaryReader(new MemoryStream(keyBytes)))
                    {
                        ConfigPrayBraveVO vo = new ConfigPrayBraveVO();
                        vo.readFromBytes(tableBinReader);
                        vo.parse();
                        // Entries are keyed on ID; a duplicate makes Add throw.
                        dic.Add(vo.ID, vo);
                    }
                }
            }
            this.dic = dic;
            analyse();
        }

        /// <summary>
        /// Unknown keys give null.
        /// </summary>
        public ConfigPrayBraveVO getVO(int key)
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

        /// <summary>
        /// 获取当前祈愿信息
        /// </summary>
        public List<ConfigPrayBraveVO> getActiveList()
        {
            // Copies every value into a fresh list on each call, in the dictionary's enumeration
            // order, so changing the list does not touch dic.
            List<ConfigPrayBraveVO> vos = new List<ConfigPrayBraveVO>();
            foreach(var value in this.dic.Values)
            {
                vos.Add(value);
            }
            return vos;
        }
    }

}
