using System.Collections.Generic;
using ProtoVO;

namespace ILGame
{
    /// <summary>
    /// Sort orders of the lists that several screens show.
    /// </summary>
    public static class SortUtils
    {
        /// <summary>Army slots by position.</summary>
        public static int SortPetTest(PBPetTestArmy a, PBPetTestArmy b)
        {
            return a.Position.CompareTo(b.Position);
        }

        /// <summary>Layers in table order.</summary>
        public static int SortPetTestLevelCfg(ConfigPetTestVO a, ConfigPetTestVO b)
        {
            return a.ID.CompareTo(b.ID);
        }

        /// <summary>Highest bid first.</summary>
        public static int SortFamilyAuctionPrice(PBFamilyBossRecords a, PBFamilyBossRecords b)
        {
            return b.Num.CompareTo(a.Num);
        }

        /// <summary>Buffs by group, then level.</summary>
        public static int SortFamilyBossBuff(ConfigFamilyBossBuffVO a, ConfigFamilyBossBuffVO b)
        {
            int c = a.indexes.CompareTo(b.indexes);
            return c != 0 ? c : a.level.CompareTo(b.level);
        }

        /// <summary>Loan records by state, then the highest layer reached first.</summary>
        public static int SortPetRecord(PBPetTestRecord a, PBPetTestRecord b)
        {
            int c = a.State.CompareTo(b.State);
            return c != 0 ? c : b.Top.CompareTo(a.Top);
        }

        /// <summary>
        /// The pet in grid 1 (state 5) first, then loaned pets (1, 2), free pets (0) and busy pets
        /// (4); within each, the highest level first.
        /// </summary>
        public static int SortPetTestRecord(PetLendWindow.PetTestRecordItem a, PetLendWindow.PetTestRecordItem b)
        {
            int c = stateRank(a.state).CompareTo(stateRank(b.state));
            if (c != 0) return c;
            return (b.transmigration * 140 + b.level).CompareTo(a.transmigration * 140 + a.level);
        }

        private static int stateRank(int state)
        {
            switch (state)
            {
                case 5: return 0;
                case 1:
                case 2: return 1;
                case 4: return 3;
                default: return 2;
            }
        }

        /// <summary>Table order (by id).</summary>
        public static List<ConfigPetSkllShopVO> SortPetSkillShop(List<ConfigPetSkllShopVO> list)
        {
            list.Sort((a, b) => a.id.CompareTo(b.id));
            return list;
        }

        /// <summary>Table order (by id), or its reverse.</summary>
        public static List<ConfigSkllShopVO> SortSkillShop(List<ConfigSkllShopVO> list, bool ascending = true)
        {
            list.Sort((a, b) => ascending ? a.id.CompareTo(b.id) : b.id.CompareTo(a.id));
            return list;
        }

        public static List<ConfigHaloShopVO> SortSkillShop(List<ConfigHaloShopVO> list)
        {
            list.Sort((a, b) => a.id.CompareTo(b.id));
            return list;
        }
    }
}
