/*
 * Reads the ConfigDictionary binary table into an id-keyed dictionary and offers lookup by id plus
 * a list of all records. load must come first, since dic is null until it runs.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class  ConfigDictionaryMgr : HotSingleton<ConfigDictionaryMgr>
    {
        private Dictionary<int,ConfigDictionaryVO> dic;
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
            Dictionary<int,ConfigDictionaryVO> tmpdic = new Dictionary<int,ConfigDictionaryVO>();
            // Expects an Int32 count, then per record an Int32 length and its bytes, parsed by a
            // reader of its own.
            using (BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigDictionary.bin",true)))) {
                int cnt = br.ReadInt32();
                for(int i = 0;i < cnt;i++)
                {
                    int len = br.ReadInt32();
                    using (BinaryReader vr = new BinaryReader(new MemoryStream(br.ReadBytes(len)))) 
                    {
                        ConfigDictionaryVO vo = new ConfigDictionaryVO();
                        vo.readFromBytes(vr);
                        vo.parse();
                        tmpdic.Add(vo.id,vo);
                    }
                } 
            }
            // Replacing dic only after the loop keeps the old table if a duplicate id or short
            // read throws.
            dic = tmpdic;
            analyse();
            
        }
        public ConfigDictionaryVO getVO(int key)
        {
            if(dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }
        
        /// <summary>
        /// 获取全部配置列表
        /// </summary>
        /// <returns></returns>
        public List<ConfigDictionaryVO> GetList()
        {
            // Each call builds a new list, so callers can add, remove or reorder it without
            // changing dic; the VO objects themselves are shared.
            return new List<ConfigDictionaryVO>(dic.Values);
        }

        void analyse()
        {
             
        }
        public void complete()
        {
        }
    }
}
