/*
 * Loads mythology thesaurus records keyed by id and computes a record's final attribute value
 * across its rank chain. A record's predecessor is the record with the same type and index and a
 * rank one lower. calFinalAttrValue recurses down that chain, carrying forward each lower rank's
 * gain over its base value and adding an extra growth scaled by a per-rank training progress
 * percentage. getAttriInit and getAttriMax differ only in which attrGrow slot they read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BrinoVex;
using FairyGUI;

namespace ILGame
{
	public class ConfigMythologyThesaurusMgr : HotSingleton<ConfigMythologyThesaurusMgr>
    {
		private Dictionary<int, ConfigMythologyThesaurusVO> dic;

		public override void Destroy()
        {
			if(dic != null)		dic.Clear();
		}
		
        protected override void Init()
        {
		}

        public void load()
        {
            Dictionary<int, ConfigMythologyThesaurusVO> tem_dic = new Dictionary<int, ConfigMythologyThesaurusVO>();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigMythologyThesaurus.bin", true))))
            {
            	int length = reader.ReadInt32();
            	ConfigMythologyThesaurusVO vo;
            	int bufferLength;
            	for (int i = 0; i < length; ++ i)
            	{
            		bufferLength = reader.ReadInt32();
					using (BinaryReader tem_reader = new BinaryReader(new MemoryStream(reader.ReadBytes(bufferLength) )))
					{
						vo = new ConfigMythologyThesaurusVO();
						vo.readFromBytes(tem_reader);
						vo.parse();
						tem_dic.Add(vo.id, vo);
					}
            	}
            }
			dic = tem_dic;
			analyse();
        }

        public ConfigMythologyThesaurusVO getVO(int key)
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

		//根据弟子数据ID获取属性类型
		public int getAttriType(int id)
		{
			// Returns the record's index field, or 0 for an unknown id.
			var vo = getVO(id);
			if(vo != null)
			{
				return vo.index;
			}
			return 0;
		}

		//根据弟子数据ID获取属性成长值
		public float getAttriMax(int id,List<float> mythologyTrainProgress)
		{
			//attriMax 传1获取attrGrow属性值
			return getFinalAttrValue(id, mythologyTrainProgress, 1);
		}

		//根据弟子数据ID获取属性初值
		public float getAttriInit(int id,List<float> mythologyTrainProgress)
		{
			//attriInit 传0获取属性初值
			return getFinalAttrValue(id, mythologyTrainProgress, 0);
		}

		/// <summary>
		/// Returns 0 for an unknown id; otherwise it starts the recursion with an empty visited
		/// set.
		/// </summary>
		private float getFinalAttrValue(int id, List<float> mythologyTrainProgress, int attrGrowIndex)
		{
			var vo = getVO(id);
			if(vo == null)
			{
				return 0;
			}
			return calFinalAttrValue(vo, mythologyTrainProgress, attrGrowIndex, new HashSet<int>());
		}

		private float calFinalAttrValue(ConfigMythologyThesaurusVO configVO, List<float> mythologyTrainProgress, int attrGrowIndex, HashSet<int> visited)
		{
			if(configVO == null)
			{
				return 0;
			}

			// A record already seen in this computation contributes only its base value, which
			// ends the recursion.
			if(visited.Contains(configVO.id))
			{
				return getAttrGrowValue(configVO, attrGrowIndex);
			}
			visited.Add(configVO.id);

			float selfAttrGrowValue = getAttrGrowValue(configVO, attrGrowIndex);
			var preRankVO = getPreRankVO(configVO);
			float growthRate = getPreRankGrowthRate(configVO.rank, mythologyTrainProgress);
			// The training progress is a percentage: attrExtraGrow 20 at progress 25 adds 5.
			float extraGrow = configVO.attrExtraGrow * growthRate / 100f;

			if(preRankVO == null)
			{
				return selfAttrGrowValue + extraGrow;
			}

			float preFinalAttrValue = calFinalAttrValue(preRankVO, mythologyTrainProgress, attrGrowIndex, visited);
			float preAttrGrowValue = getAttrGrowValue(preRankVO, attrGrowIndex);
			// Unrolled, the result is this record's own base value plus the extra growth of this
			// rank and of every lower rank in the chain. With base values 10, 20 and 35 for ranks
			// 1 to 3, attrExtraGrow 10 and 20 for ranks 2 and 3, and progress [50, 25], rank 2
			// gives 20 + 0 + 5 = 25, and rank 3 gives 35 + (25 - 20) + 5 = 45.
			return selfAttrGrowValue + (preFinalAttrValue - preAttrGrowValue) + extraGrow;
		}

		private float getPreRankGrowthRate(int curRank, List<float> mythologyTrainProgress)
		{
			// progress 下标对应 rank - 2（前一转阶的成长率）
			if(mythologyTrainProgress.Count > curRank - 2 && curRank - 2 >= 0)
			{
				// Rank 1 or lower, or a rank past the end of the list, gives rate 0; rank 3 reads
				// progress[1].
				return mythologyTrainProgress[curRank - 2];
			}
			return 0;
		}

		private float getAttrGrowValue(ConfigMythologyThesaurusVO configVO, int attrGrowIndex)
		{
			// Any missing attrGrow data yields 0 rather than an error.
			if(configVO == null || configVO.attrGrow == null || configVO.attrGrow.Count == 0)
			{
				return 0;
			}

			// 约定：attrGrow[0] 为 count=2 的数组，[0]=attrInit, [1]=attrGrow
			var growArray = configVO.attrGrow[0];
			if(growArray != null && growArray.Count > attrGrowIndex)
			{
				return growArray[attrGrowIndex];
			}

			// 兼容：若 attrGrow 本身就是两项分割
			if(configVO.attrGrow.Count > attrGrowIndex && configVO.attrGrow[attrGrowIndex] != null && configVO.attrGrow[attrGrowIndex].Count > 0)
			{
				// Reached only when the first row is too short for the index. Then the first
				// element of row attrGrowIndex is used: attrGrow [[5],[7]] with index 1 returns 7.
				return configVO.attrGrow[attrGrowIndex][0];
			}

			return 0;
		}

		private ConfigMythologyThesaurusVO getPreRankVO(ConfigMythologyThesaurusVO configVO)
		{
			if(configVO == null || dic == null)
			{
				return null;
			}

			// Linear scan over all records at every step of the chain; if several records share
			// type, index and rank, the first one enumerated wins.
			foreach(var kv in dic)
			{
				var vo = kv.Value;
				if(vo.type == configVO.type && vo.index == configVO.index && vo.rank == (configVO.rank - 1))
				{
					return vo;
				}
			}
			return null;
		}
	}
}
