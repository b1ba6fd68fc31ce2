/*
 * Registers all seventeen Arena component classes against their package URLs. As a result,
 * UIPackage.CreateObject and nested children in the package are built as these subclasses. BindAll
 * must finish before any Arena object is created. If it has not, the casts in each class's
 * CreateInstance and ConstructFromXML fail.
 */
using FairyGUI;

namespace UI_Arena
{
	public class UI_ArenaBinder
	{
		public static void BindAll()
		{
			// Each call only records a URL-to-type mapping, so these calls can run in any order.
			// They must all finish before the first window is built, because parents such as
			// UI_RankItem cast nested children to UI_RankLevelSign.
			UIObjectFactory.SetPackageItemExtension(UI_ArenaRankRewardWindow.URL, typeof(UI_ArenaRankRewardWindow));
			UIObjectFactory.SetPackageItemExtension(UI_RankRewardItem.URL, typeof(UI_RankRewardItem));
			UIObjectFactory.SetPackageItemExtension(UI_RewardButton.URL, typeof(UI_RewardButton));
			UIObjectFactory.SetPackageItemExtension(UI_RankItem.URL, typeof(UI_RankItem));
			UIObjectFactory.SetPackageItemExtension(UI_RankInfoView.URL, typeof(UI_RankInfoView));
			UIObjectFactory.SetPackageItemExtension(UI_ArenaRankLevelRewardWindow.URL, typeof(UI_ArenaRankLevelRewardWindow));
			UIObjectFactory.SetPackageItemExtension(UI_RankLevelRewardItem.URL, typeof(UI_RankLevelRewardItem));
			UIObjectFactory.SetPackageItemExtension(UI_ArenaRankDetailsWindow.URL, typeof(UI_ArenaRankDetailsWindow));
			UIObjectFactory.SetPackageItemExtension(UI_RankLevelIcon.URL, typeof(UI_RankLevelIcon));
			UIObjectFactory.SetPackageItemExtension(UI_RankLevelItem.URL, typeof(UI_RankLevelItem));
			UIObjectFactory.SetPackageItemExtension(UI_ArenaMatchWindow.URL, typeof(UI_ArenaMatchWindow));
			UIObjectFactory.SetPackageItemExtension(UI_MatchView.URL, typeof(UI_MatchView));
			UIObjectFactory.SetPackageItemExtension(UI_RankLevelSign.URL, typeof(UI_RankLevelSign));
			UIObjectFactory.SetPackageItemExtension(UI_TimeInfo.URL, typeof(UI_TimeInfo));
			UIObjectFactory.SetPackageItemExtension(UI_ArenaRankWinRewardWindow.URL, typeof(UI_ArenaRankWinRewardWindow));
			UIObjectFactory.SetPackageItemExtension(UI_ArenaRankingWindow.URL, typeof(UI_ArenaRankingWindow));
			UIObjectFactory.SetPackageItemExtension(UI_ReportText.URL, typeof(UI_ReportText));
		}
	}
}
