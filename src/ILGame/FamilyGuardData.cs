/*
 * Tracks the family guardian's parts, keyed by config id. updateData passes each component of a
 * panel reply to setData. setData creates the part entry the first time that config id appears and
 * then merges the component into it. Each part keeps its level, its mysteries keyed by attribute
 * id, and a total mystery count that is recomputed after every merge.
 */
using System.Collections.Generic;
using ProtoVO;
using BrinoVex;

namespace ILGame
{
    public class FamilyGuardData
    {
        private Dictionary<int, FamilyGuardianComponentData> guardianComponentDic = new Dictionary<int, FamilyGuardianComponentData> ();

        /// <summary>
        /// 圣兽建筑信息 <configId,Component>
        /// </summary>
        public Dictionary<int, FamilyGuardianComponentData> GuardianComponentDic
        {
            get
            {
                return guardianComponentDic;
            }
        }

        public void setData(PBFamilyGuardianComponent data)
        {
            // Existing entries are updated in place rather than replaced.
            if (!guardianComponentDic.ContainsKey(data.ConfigId))
            {
                guardianComponentDic[data.ConfigId] = new FamilyGuardianComponentData();
            }
            guardianComponentDic[data.ConfigId].setData(data);
        }

        public void updateData(AckFamilyGuardianPanel data)
        {
            if (data != null)
            {
                // A null reply is ignored and leaves the cached parts unchanged.
                for (int i = 0; i < data.Components.Count; i++)
                {
                    setData(data.Components[i]);
                }
            }
        }

        public class FamilyGuardianComponentData
        {
            private int configId;
            public int ConfigId
            {
                get
                {
                    return configId;
                }
            }

            public ConfigFamilyGuardianPartVO GuardianPartVO
            {
                get
                {
                    // Looked up from the config table on each access.
                    return ConfigFamilyGuardianPartMgr.Ins.getVO(configId);
                }
            }

            private int level;
            public int Level
            {
                get
                {
                    return level;
                }
            }

            private  int allMysteryCount = 0;
            public int AllMysteryCount
            {
                get
                {
                    return allMysteryCount;
                }
            }

            private Dictionary<int, PBFamilyGuardianMystery> mysteries = new Dictionary<int, PBFamilyGuardianMystery>();
            public Dictionary<int, PBFamilyGuardianMystery> Mysteries
            {
                get
                {
                    return mysteries;
                }
            }

            public void setData(PBFamilyGuardianComponent data)
            {

                if (data != null)
                {
                    configId = data.ConfigId;
                    level = data.Level;
                    for (int i = 0; i < data.Mysteries.Count; i++)
                    {
                        var cur = data.Mysteries[i];
                        // A mystery with the same AttrId overwrites the earlier one. Mysteries
                        // missing from this reply stay from earlier calls.
                        mysteries[cur.AttrId] = cur;
                    }
                }
                //计算出当前公会神兽所有谜题总数量
                allMysteryCount = 0;
                // Only stages whose Level equals the component's level count. For example, stages
                // at levels 1 and 2 with counts 3 and 4 give 4 at component level 2.
                foreach (var item in mysteries)
                {
                    for (int i = 0; i < item.Value.Stages.Count; i++)
                    {
                        var mystery = item.Value.Stages[i];
                        if (mystery.Level == data.Level)
                            allMysteryCount += mystery.MysteryCount;
                    }
                }
            }
        }
    }
}
