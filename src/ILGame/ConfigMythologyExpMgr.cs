/*
 * Loads mythology experience records keyed by id and answers lookups by tab, quality and level.
 * The first such lookup builds a three-level dictionary from all records, and later lookups read
 * only that index.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;
using FairyGUI;

namespace ILGame
{
	public class ConfigMythologyExpMgr : HotSingleton<ConfigMythologyExpMgr>
    {
		private Dictionary<int, ConfigMythologyExpVO> dic;
		/// <summary>
		/// Built on first use by getVOByRankAndLevel; neither Destroy nor load resets it.
		/// </summary>
		private Dictionary<int, Dictionary<int, Dictionary<int, ConfigMythologyExpVO>>> rankExpDic;
		
        public override void Destroy()
        {
			if(dic != null)		dic.Clear();
		}
		
        protected override void Init()
        {
		}

        public void load()
        {
            Dictionary<int, ConfigMythologyExpVO> tem_dic = new Dictionary<int, ConfigMythologyExpVO>();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigMythologyExp.bin", true))))
            {
            	int length = reader.ReadInt32();
            	ConfigMythologyExpVO vo;
            	int bufferLength;
            	for (int i = 0; i < length; ++ i)
            	{
            		bufferLength = reader.ReadInt32();
					using (BinaryReader tem_reader = new BinaryReader(new MemoryStream(reader.ReadBytes(bufferLength) )))
					{
						vo = new ConfigMythologyExpVO();
						vo.readFromBytes(tem_reader);
						vo.parse();
						tem_dic.Add(vo.id, vo);
					}
            	}
            }
			dic = tem_dic;
			analyse();
        }

        public ConfigMythologyExpVO getVO(int key)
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

		public ConfigMythologyExpVO getVOByRankAndLevel(int tab, int quality, int level)
		{
			// 构建tab-quality-level的三级字典缓存
			if (rankExpDic == null)
			{
				rankExpDic = new Dictionary<int, Dictionary<int, Dictionary<int, ConfigMythologyExpVO>>>();
				foreach (var item in dic.Values)
				{
					if (!rankExpDic.ContainsKey(item.tab))
					{
						rankExpDic[item.tab] = new Dictionary<int, Dictionary<int, ConfigMythologyExpVO>>();
					}
					if (!rankExpDic[item.tab].ContainsKey(item.quality))
					{
						rankExpDic[item.tab][item.quality] = new Dictionary<int, ConfigMythologyExpVO>();
					}
					// Plain assignment, so if two records share tab, quality and level, the one
					// enumerated later replaces the earlier without error.
					rankExpDic[item.tab][item.quality][item.level] = item;
				}
			}

			// 查找对应tab、quality、level的VO
			if (rankExpDic.ContainsKey(tab))
			{
				var tabDic = rankExpDic[tab];
				if (tabDic.ContainsKey(quality))
				{
					var qualityDic = tabDic[quality];
					if (qualityDic.ContainsKey(level))
					{
						return qualityDic[level];
					}
				}
			}
			
			// 未找到匹配的配置
			return null;
		}
	}

}
