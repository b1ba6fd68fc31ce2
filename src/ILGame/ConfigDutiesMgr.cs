/*
 * Loads the ConfigDuties binary table into an id-keyed dictionary and answers two queries, the
 * whole record through getVO and its timetype through getTaskType. load must run before either,
 * since dic starts as null.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class  ConfigDutiesMgr : HotSingleton<ConfigDutiesMgr>
    {
        private Dictionary<int,ConfigDutiesVO> dic;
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
            Dictionary<int,ConfigDutiesVO> tmpdic = new Dictionary<int,ConfigDutiesVO>();
            // Expects an Int32 count, then each record as an Int32 length and its bytes, parsed in
            // isolation.
            using (BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigDuties.bin",true)))) {
                int cnt = br.ReadInt32();
                for(int i = 0;i < cnt;i++)
                {
                    int len = br.ReadInt32();
                    using (BinaryReader vr = new BinaryReader(new MemoryStream(br.ReadBytes(len)))) 
                    {
                        ConfigDutiesVO vo = new ConfigDutiesVO();
                        vo.readFromBytes(vr);
                        vo.parse();
                        tmpdic.Add(vo.id,vo);
                    }
                } 
            }
            // Replacing dic only after the loop keeps the previous table if reading throws.
            dic = tmpdic;
            analyse();
            
        }
        public ConfigDutiesVO getVO(int key)
        {
            if(dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }
        
        void analyse()
        {
        
        }
        public void complete()
        {
        }
        /// <summary>
        /// Reads timetype straight from the record for configID.
        /// </summary>
        public int getTaskType(int configID)
        {
            if (dic.ContainsKey(configID))
            {
                return dic[configID].timetype;
            }
            // An unknown id gives 0, which callers cannot tell apart from a record whose timetype
            // is 0.
            return 0;
        }
    }
}
