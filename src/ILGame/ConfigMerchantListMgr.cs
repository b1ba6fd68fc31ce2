/*
 * Loads the merchant-list table from a binary config into a dictionary keyed by row id, and serves
 * lookups by id. analyse, run at the end of load, does nothing here.
 */
using System.Collections.Generic;
using System.IO;
using ILGame;
using BrinoVex;

namespace ILGame
{
    public class ConfigMerchantListMgr : HotSingleton<ConfigMerchantListMgr>
    {
        #region 变量

        /// <summary>
        /// key: 配置表id也就是id
        /// </summary>
        private Dictionary<int, ConfigMerchantListVO> dic;
        /*--------------------------------------------------------------------------*/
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

        /// <summary>
        /// 加载配置表
        /// </summary>
        public void load()
        {
            // Records are read into a fresh dictionary: an int32 count, then per record an int32
            // length and that many bytes for the VO to decode. dic is replaced only after every
            // record reads, and a duplicate id makes Add throw.
            Dictionary<int, ConfigMerchantListVO> tmpdic = new Dictionary<int, ConfigMerchantListVO>();
            byte[] bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigMerchantList.bin", true);
            using (BinaryReader br = new BinaryReader(new MemoryStream(bytes)))
            {
                int count = br.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    int rcount = br.ReadInt32();
                    using (BinaryReader br2 = new BinaryReader(new MemoryStream(br.ReadBytes(rcount))))
                    {
                        ConfigMerchantListVO vo = new ConfigMerchantListVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        tmpdic.Add(vo.id, vo);
                    }
                }
            }
            dic = tmpdic;
            analyse();
        }
        #endregion
        /*--------------------------------------------------------------------------*/
        #region 方法
        /// <summary>
        /// 根据Vo类ConfigMerchantListVO的属性 key 索引返回所在Vo类
        /// </summary>
        public ConfigMerchantListVO getVO(int key)
        {
            // Returns null for unknown ids; load must have run first.
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }

        /*assignment complete*/
        private void analyse()
        {
        }

        public void complete()
        {
        }
        #endregion
        /*--------------------------------------------------------------------------*/
    }
}
