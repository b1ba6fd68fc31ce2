/*
 * Loads mount records keyed by ID and, once complete is called, builds two per-mount tables of the
 * mount models that can be used. A model pair is kept only if its second value is nonzero and the
 * pet ride table returns a model for its first value with isUse equal to 1. complete must
 * therefore run after ConfigPetRideMgr can answer getPetModelDic. GetRidePetModel joins the enemy
 * base table's petSkin with a mount's animation model lookup.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;
using FairyGUI;

namespace ILGame
{
	public class ConfigMountMgr : HotSingleton<ConfigMountMgr>
    {
		private Dictionary<int, ConfigMountVO> dic;
		
        public override void Destroy()
        {
			if(dic != null)		dic.Clear();
		}
		
        protected override void Init()
        {
		}

        public void load()
        {
            Dictionary<int, ConfigMountVO> tem_dic = new Dictionary<int, ConfigMountVO>();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigMount.bin", true))))
            {
            	int length = reader.ReadInt32();
            	ConfigMountVO vo;
            	int bufferLength;
            	for (int i = 0; i < length; ++ i)
            	{
            		bufferLength = reader.ReadInt32();
					using (BinaryReader tem_reader = new BinaryReader(new MemoryStream(reader.ReadBytes(bufferLength) )))
					{
						vo = new ConfigMountVO();
						vo.readFromBytes(tem_reader);
						vo.parse();
						tem_dic.Add(vo.ID, vo);
					}
            	}
            }
			dic = tem_dic;
			analyse();
        }

        public ConfigMountVO getVO(int key)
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
			setUsableMountModel();
		}
        //坐骑外观动画id
        private Dictionary<int, List<List<int>>> usableMountModel = new Dictionary<int, List<List<int>>>();
        /// <summary>
        /// Holds the same filtered pairs as usableMountModel, as a map from a pair's first value to
        /// its second; a later pair with the same first value overwrites an earlier one.
        /// </summary>
        private Dictionary<int, Dictionary<int, int>> usableMountModelDic = new Dictionary<int, Dictionary<int, int>>();
		private void setUsableMountModel()
		{
            List<List<int>> tempList = null;
            Dictionary<int, int> tempDic = null;
            // Both tables are cleared so that repeated calls rebuild from the current dictionary.
            usableMountModel.Clear();
            usableMountModelDic.Clear();
            foreach(KeyValuePair<int, ConfigMountVO> kvp in dic)
            {
                tempList = new List<List<int>>();
                tempDic = new Dictionary<int, int>();
                for (int i = 0; i < kvp.Value.Mount.Count; i++)
                {
                    // Each Mount entry is read as a pair indexed 0 and 1; a zero at index 1 drops
                    // the pair before the pet ride table is consulted.
                    if(kvp.Value.Mount[i][1] != 0)
                    {
                        if (( HotSingleton<ConfigPetRideMgr>.Ins.getPetModelDic(kvp.Value.Mount[i][0]) != null &&
                            //宠物坐骑可用
                            HotSingleton<ConfigPetRideMgr>.Ins.getPetModelDic(kvp.Value.Mount[i][0]).isUse == 1))

                        {
                            tempList.Add(kvp.Value.Mount[i]);
                            tempDic[kvp.Value.Mount[i][0]] = kvp.Value.Mount[i][1];
                        }
                    }
                }
                // Every mount gets an entry, empty when no pair passes, so getUsebleMountModel
                // returns an empty list rather than null for a loaded mount ID.
                usableMountModel.Add(kvp.Key, tempList);
                usableMountModelDic.Add(kvp.Key, tempDic);
            }
		}
        /// <summary>
        /// 获取坐骑可用模型
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public List<List<int>> getUsebleMountModel(int key)
        {
            if (usableMountModel.ContainsKey(key))
            {
                return usableMountModel[key];
            }
            return null;
        }

        /// <summary>
        /// Returns 0 both for an unknown mount and for a pet value with no usable pair, so a 0
        /// result cannot tell these cases apart.
        /// </summary>
        public int getUsebleMountModelDicRideModelId(int key,int petKey)
        {
            if (usableMountModelDic.ContainsKey(key))
            {
                if(usableMountModelDic[key].ContainsKey(petKey))
                    return usableMountModelDic[key][petKey];
                return 0;
            }

            return 0;
        }

        /// <summary>
        /// Reads petSkin from the enemy base record for rideModelId and passes it to the mount
        /// record for aniId to pick a model id.
        /// </summary>
        public int GetRidePetModel(int aniId, int rideModelId)
        {
            int pitType = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(rideModelId).petSkin;
            return HotSingleton<ConfigMountMgr>.Ins.getVO(aniId).getAniModelId(pitType);
        }
    }

}
