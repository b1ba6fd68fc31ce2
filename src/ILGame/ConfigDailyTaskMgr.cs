/*
 * Loads the ConfigDailyTask binary table into an id-keyed dictionary, then offers lookup by id and
 * the whole dictionary through AllDailyTask. Nothing is readable before load, since dic starts as
 * null.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class  ConfigDailyTaskMgr : HotSingleton<ConfigDailyTaskMgr>
    {
        private Dictionary<int,ConfigDailyTaskVO> dic;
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
            Dictionary<int,ConfigDailyTaskVO> tmpdic = new Dictionary<int,ConfigDailyTaskVO>();
            // Layout is an Int32 count followed by length-prefixed records. For example, count 2
            // with records of 10 and 14 bytes spans 4 + 4 + 10 + 4 + 14 = 36 bytes.
            using (BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigDailyTask.bin",true)))) {
                int cnt = br.ReadInt32();
                for(int i = 0;i < cnt;i++)
                {
                    int len = br.ReadInt32();
                    using (BinaryReader vr = new BinaryReader(new MemoryStream(br.ReadBytes(len)))) 
                    {
                        ConfigDailyTaskVO vo = new ConfigDailyTaskVO();
                        vo.readFromBytes(vr);
                        vo.parse();
                        tmpdic.Add(vo.id,vo);
                    }
                } 
            }
            // Building into tmpdic first means a duplicate id or short read throws before dic is
            // touched.
            dic = tmpdic;
            analyse();
            
        }
        public ConfigDailyTaskVO getVO(int key)
        {
            if(dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }
        /// <summary>
        /// Hands out the live dictionary itself, so changes a caller makes also change what getVO
        /// returns.
        /// </summary>
        public Dictionary<int,ConfigDailyTaskVO> AllDailyTask
        {
            get
            { return dic;}
        }
        
        void analyse()
        {
        
        }
        public void complete()
        {
        }
    }
}
