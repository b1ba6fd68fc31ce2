/*
 * Reads the ConfigDailyTaskCoordinate binary table into a dictionary keyed by record id and
 * answers lookups by id. load must run before getVO, because dic stays null until then.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class  ConfigDailyTaskCoordinateMgr : HotSingleton<ConfigDailyTaskCoordinateMgr>
    {
        private Dictionary<int,ConfigDailyTaskCoordinateVO> dic;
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
            Dictionary<int,ConfigDailyTaskCoordinateVO> tmpdic = new Dictionary<int,ConfigDailyTaskCoordinateVO>();
            // The bytes hold an Int32 record count, then for each record an Int32 byte length and
            // that many bytes. Each record gets its own reader, so a VO cannot read past its own
            // record into the next one.
            using (BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigDailyTaskCoordinate.bin",true)))) {
                int cnt = br.ReadInt32();
                for(int i = 0;i < cnt;i++)
                {
                    int len = br.ReadInt32();
                    using (BinaryReader vr = new BinaryReader(new MemoryStream(br.ReadBytes(len)))) 
                    {
                        ConfigDailyTaskCoordinateVO vo = new ConfigDailyTaskCoordinateVO();
                        vo.readFromBytes(vr);
                        vo.parse();
                        tmpdic.Add(vo.id,vo);
                    }
                } 
            }
            // The finished dictionary replaces dic only after every record has parsed, so a throw
            // during reading leaves the previous table in place.
            dic = tmpdic;
            analyse();
            
        }
        public ConfigDailyTaskCoordinateVO getVO(int key)
        {
            // An unknown key gives null rather than an exception.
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
    }
}
