/*
 * Loads characteristic records from a binary config keyed by id and answers interval queries by
 * equipment type and quality. The interval index is not built during load; it is built on the
 * first getInterval call from whatever dic holds at that moment. Once built it is kept, and load
 * does not touch it.
 */
using System;
using System.Collections.Generic;
using BrinoVex;
using System.IO;

namespace ILGame
{
	public class ConfigCharacteristicMgr : HotSingleton<ConfigCharacteristicMgr>
	{
		private Dictionary<int, ConfigCharacteristicVO> dic;
		
		public override void Destroy()
		{
			if (dic!=null){
				dic.Clear();
			}
		}
		
		protected override void Init()
		{
		}
		
		public void load()
		{
			Dictionary<int, ConfigCharacteristicVO> tmpDictionary = new Dictionary<int, ConfigCharacteristicVO>();
			
			using (BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigCharacteristic.bin", true))))
			{
				int dicLength = br.ReadInt32();
				for (int i = 0; i < dicLength; i++)
				{
					int objLength = br.ReadInt32();
					using (BinaryReader br2 = new BinaryReader(new MemoryStream(br.ReadBytes(objLength))))
					{
						ConfigCharacteristicVO vo = new ConfigCharacteristicVO();
						vo.readFromBytes(br2);
						vo.parse();
						tmpDictionary.Add(vo.id, vo);
					}
				}
			}
			
			dic = tmpDictionary;
			analyse();
		}
		
		public ConfigCharacteristicVO getVO(int key)
		{
			if (dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}
		
		private void analyse()
		{
		}
		
		public void complete()
		{
		}

        /// <summary>
        /// Maps equipment type, then quality, to the records that list that type; a record with
        /// several types appears under each of them.
        /// </summary>
        private Dictionary<int, Dictionary<int, List<ConfigCharacteristicVO>>> characteristicVODic;
        public int getInterval(int equipmentTypeId, int qualityId)
        {
	        // Built once, on the first call, by walking dic, so load must have run before then.
	        if (characteristicVODic == null)
	        {
		        characteristicVODic = new Dictionary<int, Dictionary<int, List<ConfigCharacteristicVO>>>();
		        foreach (var item in dic)
		        {
			        for (int i = 0; i < item.Value.type.Count; i++)
			        {
				        var _type = item.Value.type[i];
				        if (!characteristicVODic.ContainsKey(_type))
				        {
					        characteristicVODic[_type] = new Dictionary<int, List<ConfigCharacteristicVO>>(); ;
				        }

				        if (!characteristicVODic[_type].ContainsKey(item.Value.quality))
				        {
					        characteristicVODic[_type][item.Value.quality] = new List<ConfigCharacteristicVO>();
				        }
				        characteristicVODic[_type][item.Value.quality].Add(item.Value);
			        }
		        }
	        }

	        // Returns 0 when no record matches the type and quality.
	        if (!characteristicVODic.ContainsKey(equipmentTypeId) || !characteristicVODic[equipmentTypeId].ContainsKey(qualityId) || characteristicVODic[equipmentTypeId][qualityId].Count <=0)
	        {
		        return 0;
	        }
	        // Only the first record added for the pair is consulted. For example, if records 7 and
	        // 9 both match and 7 is enumerated first, record 7's interval is returned.
	        return characteristicVODic[equipmentTypeId][qualityId][0].interval;
        }
    }
}
