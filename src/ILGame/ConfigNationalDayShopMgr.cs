/*
 * Loads the ConfigNationalDayShop table keyed by the upper-case ID field and offers a single
 * lookup by key or a list of every record. getQiXiShopList builds its list from dic the first time
 * it is called and returns that same list on every later call. load therefore has to come before
 * that first call.
 */
namespace ILGame
{
    using System.IO;
    using System.Collections.Generic;
    using BrinoVex;

    public class ConfigNationalDayShopMgr : HotSingleton<ConfigNationalDayShopMgr>
    {
        private Dictionary<int, ConfigNationalDayShopVO> dic;

        public override void Destroy()
        {
            if(dic!=null)
            {
                dic.Clear();
            }
        }


        protected override void Init()
        {
        }

        public void load()
        {
            // Built locally and stored in one step, so a parse error or a repeated ID leaves the
            // previous table as it was.
            Dictionary<int, ConfigNationalDayShopVO> _dic = new Dictionary<int, ConfigNationalDayShopVO>();
            byte[] _bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigNationalDayShop.bin", true);
            
            using (BinaryReader br = new BinaryReader(new MemoryStream(_bytes)))
            {
                int len = br.ReadInt32();
                for(int i=0;i<len;i++)
                {
                    // Each record is length-prefixed and read through its own reader, which keeps
                    // the outer stream aligned.
                    int length = br.ReadInt32();
                    var buffer = br.ReadBytes(length);
                    using (BinaryReader descbr = new BinaryReader(new MemoryStream(buffer)))
                    {
                        ConfigNationalDayShopVO vo = new ConfigNationalDayShopVO();
                        vo.readFromBytes(descbr);
                        vo.parse();
                        _dic.Add(vo.ID, vo);
                    }
                }

            }
             
            dic = _dic;
            analyse();
        }

	    public ConfigNationalDayShopVO getVO(int key)
        {
            // Gives null when the key is missing.
            return dic.ContainsKey(key)? dic[key]: null;
        }

        private void analyse()
        {
        
        }

        public void complete()
        {
        }
        
        /// <summary>
        /// Built only once, from whatever dic holds at the first call; later loads leave it as it
        /// is.
        /// </summary>
        private List<ConfigNationalDayShopVO> guoqingShopList;

        public List<ConfigNationalDayShopVO> getQiXiShopList()
        {
            // The list is filled in dictionary enumeration order, and the same list object is
            // returned to every caller, not a copy.
            if (guoqingShopList == null)
            {
                guoqingShopList = new List<ConfigNationalDayShopVO>();

                foreach (var item in dic)
                {
                    guoqingShopList.Add(item.Value);
                }
            }

            return guoqingShopList;
        }
    }
}
