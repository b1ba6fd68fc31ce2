/*
 * Loads mythology suit records keyed by id. For a given suit and rank it returns the records
 * sharing both, sorted by ascending num and cached per pair. It uses the same key packing and
 * caching as the mythology equipment manager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BrinoVex;
using FairyGUI;

namespace ILGame
{
	public class ConfigMythologySuitMgr : HotSingleton<ConfigMythologySuitMgr>
    {
		private Dictionary<int, ConfigMythologySuitVO> dic;
		
        public override void Destroy()
        {
			if(dic != null)		dic.Clear();
		}
		
        protected override void Init()
        {
		}

        public void load()
        {
            Dictionary<int, ConfigMythologySuitVO> tem_dic = new Dictionary<int, ConfigMythologySuitVO>();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigMythologySuit.bin", true))))
            {
            	int length = reader.ReadInt32();
            	ConfigMythologySuitVO vo;
            	int bufferLength;
            	for (int i = 0; i < length; ++ i)
            	{
            		bufferLength = reader.ReadInt32();
					using (BinaryReader tem_reader = new BinaryReader(new MemoryStream(reader.ReadBytes(bufferLength) )))
					{
						vo = new ConfigMythologySuitVO();
						vo.readFromBytes(tem_reader);
						vo.parse();
						tem_dic.Add(vo.id, vo);
					}
            	}
            }
			dic = tem_dic;
			analyse();
        }

        public ConfigMythologySuitVO getVO(int key)
        {
        	if(dic.ContainsKey(key))
            	return dic[key];
            return null;
        }
        

        private void analyse()
        {
        }

		public void complete()
		{
		}

        private Dictionary<int, List<ConfigMythologySuitVO>> suitRankCache;

        /// <summary>
        /// 根据套装和转阶获取神话套装列表
        /// </summary>
        /// <param name="suit">套装编号</param>
        /// <param name="rank">转阶数</param>
        /// <returns>符合条件的神话套装VO列表</returns>
        public List<ConfigMythologySuitVO> getVOListBySuitAndRank(int suit, int rank)
        {
            // 初始化缓存
            if (suitRankCache == null)
            {
                // Created on first use and kept for the object's lifetime. load and Destroy leave
                // it untouched, so each cached list reflects the data present when its pair was
                // first requested.
                suitRankCache = new Dictionary<int, List<ConfigMythologySuitVO>>();
            }

            // 检查源数据是否有效
            if (dic == null || dic.Count == 0)
            {
                // Not cached, so a query made before load does not hide data loaded later.
                return new List<ConfigMythologySuitVO>();
            }

            // 创建缓存键
            int cacheKey = suit * 100000 + rank;
            
            // 检查缓存
            if (suitRankCache.TryGetValue(cacheKey, out var cacheResult))
            {
                // The returned list is the cached instance, shared by every caller asking for this
                // pair.
                return cacheResult;
            }

            // 执行筛选
            List<ConfigMythologySuitVO> result = new List<ConfigMythologySuitVO>();
            foreach (var item in dic.Values)
            {
                if (item.suit == suit && item.rank == rank)
                {
                    result.Add(item);
                }
            }

            // 按激活件数排序缓存
            result.Sort((a, b) => a.num.CompareTo(b.num));
            
            // 写入缓存
            suitRankCache[cacheKey] = result;
            
            return result;
        }
	}

}
