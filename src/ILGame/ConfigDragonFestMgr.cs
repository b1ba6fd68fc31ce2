/*
 * Reads the ConfigDragonFest binary table into an ID-keyed dictionary and serves single records
 * plus a cached list of all of them. The list is copied from dic on the first GetItemList call and
 * reused afterwards.
 */
using System.IO;
using System.Collections.Generic;
using System.Linq;
using BrinoVex;
namespace ILGame
{
    public class  ConfigDragonFestMgr : HotSingleton<ConfigDragonFestMgr>
    {
        private Dictionary<int,ConfigDragonFestVO> dic;
        /// <summary>
        /// Set to null it forces a fresh copy on the next GetItemList call.
        /// </summary>
        public List<ConfigDragonFestVO> list;
        public override void Destroy()
        {
            if(dic != null)
            {
                dic.Clear();
            }
        }

        protected override void Init()
        {
        }
        public void load()
        {
            Dictionary<int,ConfigDragonFestVO> tmpdic = new Dictionary<int,ConfigDragonFestVO>();
            // The bytes hold an Int32 count followed by length-prefixed records, each parsed by a
            // reader of its own.
            using (BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigDragonFest.bin",true)))) {
                int cnt = br.ReadInt32();
                for(int i = 0;i < cnt;i++)
                {
                    int len = br.ReadInt32();
                    using (BinaryReader vr = new BinaryReader(new MemoryStream(br.ReadBytes(len)))) 
                    {
                        ConfigDragonFestVO vo = new ConfigDragonFestVO();
                        vo.readFromBytes(vr);
                        vo.parse();
                        tmpdic.Add(vo.ID,vo);
                    }
                } 
            }
            // Swapped in only after every record parsed successfully.
            dic = tmpdic;
            analyse();
            
        }
        public ConfigDragonFestVO getVO(int key)
        {
            if(dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }

        /// <summary>
        /// 活动集合
        /// </summary>
        /// <returns></returns>
        public List<ConfigDragonFestVO> GetItemList()
        {
            // Once built, the list is not refreshed by another load, since only null triggers the
            // copy.
            if (list == null)
            {
                // The list keeps dictionary enumeration order.
                list = dic.Values.ToList<ConfigDragonFestVO>();
            }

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
