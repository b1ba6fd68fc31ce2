/*
 * Reads the ConfigDialogBulu binary table into a dictionary keyed by each record's Id and serves
 * single lookups through getVO and the full set through Datas. Calling either before load meets a
 * null dic.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class  ConfigDialogBuluMgr : HotSingleton<ConfigDialogBuluMgr>
    {
        private Dictionary<int,ConfigDialogBuluVO> dic;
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
            Dictionary<int,ConfigDialogBuluVO> tmpdic = new Dictionary<int,ConfigDialogBuluVO>();
            // An Int32 count comes first; every record then carries its own Int32 length, and its
            // bytes are parsed in isolation.
            using (BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigDialogBulu.bin",true)))) {
                int cnt = br.ReadInt32();
                for(int i = 0;i < cnt;i++)
                {
                    int len = br.ReadInt32();
                    using (BinaryReader vr = new BinaryReader(new MemoryStream(br.ReadBytes(len)))) 
                    {
                        ConfigDialogBuluVO vo = new ConfigDialogBuluVO();
                        vo.readFromBytes(vr);
                        vo.parse();
                        // The key is the VO's Id after parse; a repeated Id throws and aborts the
                        // load.
                        tmpdic.Add(vo.Id,vo);
                    }
                } 
            }
            dic = tmpdic;
            analyse();
            
        }
        public ConfigDialogBuluVO getVO(int key)
        {
            if(dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }
        /// <summary>
        /// Returns the live dictionary, not a copy.
        /// </summary>
        public Dictionary<int,ConfigDialogBuluVO> Datas()
        {
            return dic;
        }
        
        void analyse()
        {
        
        }
        public void complete()
        {
        }
    }
}
