/*
 * Reads the ConfigDisplayAttributes binary table into an id-keyed dictionary and offers lookup by
 * id plus the whole dictionary through GetAllTab. load must run first, since dic starts as null.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class  ConfigDisplayAttributesMgr : HotSingleton<ConfigDisplayAttributesMgr>
    {
        private Dictionary<int,ConfigDisplayAttributesVO> dic;
        /// <summary>
        /// Emptying the dictionary in place means GetAllTab callers holding it also see it empty.
        /// </summary>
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
            Dictionary<int,ConfigDisplayAttributesVO> tmpdic = new Dictionary<int,ConfigDisplayAttributesVO>();
            // Records follow an Int32 count, each as an Int32 length plus that many bytes, and
            // each is parsed by its own reader.
            using (BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigDisplayAttributes.bin",true)))) {
                int cnt = br.ReadInt32();
                for(int i = 0;i < cnt;i++)
                {
                    int len = br.ReadInt32();
                    using (BinaryReader vr = new BinaryReader(new MemoryStream(br.ReadBytes(len)))) 
                    {
                        ConfigDisplayAttributesVO vo = new ConfigDisplayAttributesVO();
                        vo.readFromBytes(vr);
                        vo.parse();
                        tmpdic.Add(vo.id,vo);
                    }
                } 
            }
            // The old table stays if any record fails, because dic changes only here.
            dic = tmpdic;
            analyse();
            
        }
        public ConfigDisplayAttributesVO getVO(int key)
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
        /// 获取角色属性表
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, ConfigDisplayAttributesVO> GetAllTab()
        {
            // The same instance getVO reads, so edits by callers change lookups.
            return dic;
        }
    }
}
