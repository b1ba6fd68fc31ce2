/*
 * Maps items of the UI_Ranking package to their wrapper classes through UIObjectFactory, so
 * FairyGUI builds those classes whenever the items are created. BindAll must run before any
 * CreateInstance call in this package. It must also run before any layout that nests these items
 * is built, or the casts in CreateInstance and ConstructFromXML fail. Objects created before the
 * call keep their plain type.
 */
using FairyGUI;

namespace UI_Ranking
{
    public class UI_RankingBinder
    {
        /// <summary>
        /// Registers 21 mappings. Each entry uses either the class's URL constant or a literal
        /// string, and a literal must equal the item's URL exactly or the mapping never applies.
        /// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension("ui://6a4kv0rzfvpj0", typeof(UI_YellowProgressBar));
            UIObjectFactory.SetPackageItemExtension(UI_OrangeProgressBar.URL, typeof(UI_OrangeProgressBar));
            UIObjectFactory.SetPackageItemExtension(UI_AchievementRanking.URL, typeof(UI_AchievementRanking));
            UIObjectFactory.SetPackageItemExtension("ui://6a4kv0rzfvpj8", typeof(UI_TitleName));
            // UI_RankingAchievementWindow needs this entry, because it casts its child at index 2
            // to UI_RankingView.
            UIObjectFactory.SetPackageItemExtension("ui://6a4kv0rzfvpje", typeof(UI_RankingView));
            UIObjectFactory.SetPackageItemExtension("ui://6a4kv0rzfvpjf", typeof(UI_theBraveCopyRankingItem));
            UIObjectFactory.SetPackageItemExtension("ui://6a4kv0rzfvpjg", typeof(UI_petDataCom));
            UIObjectFactory.SetPackageItemExtension("ui://6a4kv0rzfvpjl", typeof(UI_attriItem));
            UIObjectFactory.SetPackageItemExtension("ui://6a4kv0rzfvpjn", typeof(UI_equipAttriItem));
            UIObjectFactory.SetPackageItemExtension(UI_RankingAchievementWindow.URL, typeof(UI_RankingAchievementWindow));
            UIObjectFactory.SetPackageItemExtension("ui://6a4kv0rzfvpjz", typeof(UI_petRankingView));
            UIObjectFactory.SetPackageItemExtension(UI_FamilyRankingView.URL, typeof(UI_FamilyRankingView));
            UIObjectFactory.SetPackageItemExtension("ui://6a4kv0rzi9lk12f", typeof(UI_petCollectAndHmsRankingView));
            UIObjectFactory.SetPackageItemExtension("ui://6a4kv0rzi9lk12g", typeof(UI_petCollectRankingItem));
            UIObjectFactory.SetPackageItemExtension("ui://6a4kv0rzlvbo124", typeof(UI_theBraveCopyRankingView));
            UIObjectFactory.SetPackageItemExtension(UI_Equipment.URL, typeof(UI_Equipment));
            UIObjectFactory.SetPackageItemExtension("ui://6a4kv0rzq1zk12u", typeof(UI_rankTypeTitleButton));
            UIObjectFactory.SetPackageItemExtension("ui://6a4kv0rzsf4b10h", typeof(UI_RankingPlayerName));
            UIObjectFactory.SetPackageItemExtension("ui://6a4kv0rzy9jt120", typeof(UI_familyRankingItem));
            UIObjectFactory.SetPackageItemExtension(UI_CopyAwardView.URL, typeof(UI_CopyAwardView));
            UIObjectFactory.SetPackageItemExtension("ui://6a4kv0rzy9jt123", typeof(UI_copyAwardItem));
        }
    }
}
