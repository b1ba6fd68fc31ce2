/*
 * Tells FairyGUI which C# type to instantiate for each listed UI_ChiefFight package item URL. Once
 * BindAll has run, UIPackage.CreateObject and the construction of nested children return these
 * subclasses and call their ConstructFromXML. That is what lets each class's CreateInstance cast
 * succeed, along with the GetChildAt casts in parent components. It must therefore run before any
 * object from this package is created, because objects created earlier stay plain FairyGUI types.
 */
using FairyGUI;

namespace UI_ChiefFight
{
	public class UI_ChiefFightBinder
	{
		/// <summary>
		/// No object is created inside this method, so the order of the registrations among
		/// themselves does not matter.
		/// </summary>
		public static void BindAll()
		{
			// Entries using a class's URL constant stay in step with that class automatically,
			// while literal entries must be edited by hand if the package item's URL changes.
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4j9xqs3s", typeof(UI_TribeTipsView));
			// This window casts seven of its children to classes registered in this method, so all
			// of them must be bound before it is created.
			UIObjectFactory.SetPackageItemExtension(UI_ChiefFightMainInfoWindow.URL, typeof(UI_ChiefFightMainInfoWindow));
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4jaa0p1v", typeof(UI_BUFFDescItem));
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4jb4mw7", typeof(UI_RewardPreCom));
			// UI_ChiefMapWindow casts its children 1 and 2 to UI_MapCom and UI_BigMapCom, which
			// are registered a few entries below.
			UIObjectFactory.SetPackageItemExtension(UI_ChiefMapWindow.URL, typeof(UI_ChiefMapWindow));
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4jb4mwl", typeof(UI_smallPointBtn));
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4jb4mwo", typeof(UI_MapCom));
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4jb4mwp", typeof(UI_midPointBtn));
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4jb4mwr", typeof(UI_bigPointBtn));
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4jf5161w", typeof(UI_OccPlayerCom));
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4jgvlx3x", typeof(UI_ChiefNoviceWindow));
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4jhs5n3f", typeof(UI_BigMapCom));
			UIObjectFactory.SetPackageItemExtension(UI_BuffShopItem.URL, typeof(UI_BuffShopItem));
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4jkw7yu", typeof(UI_RuleTipsCom));
			UIObjectFactory.SetPackageItemExtension(UI_ChiefFightMainPointCom.URL, typeof(UI_ChiefFightMainPointCom));
			UIObjectFactory.SetPackageItemExtension(UI_ChiefFightMainPointItem.URL, typeof(UI_ChiefFightMainPointItem));
			UIObjectFactory.SetPackageItemExtension(UI_CheifFellowCom.URL, typeof(UI_CheifFellowCom));
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4jlx4p5r", typeof(UI_FellowItem));
			UIObjectFactory.SetPackageItemExtension(UI_ChiefMyPos.URL, typeof(UI_ChiefMyPos));
			// UI_ChiefBuffShopWindow casts its child 23 to this type, so this entry is required
			// for that window.
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4jnvtf5u", typeof(UI_DoantionRankView));
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4jnvtf5v", typeof(UI_RankTagBtn));
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4jnvtf5w", typeof(UI_DoantionRankItem));
			UIObjectFactory.SetPackageItemExtension(UI_ChiefBuffDetailWindow.URL, typeof(UI_ChiefBuffDetailWindow));
			UIObjectFactory.SetPackageItemExtension(UI_ChiefBuffTipsItem.URL, typeof(UI_ChiefBuffTipsItem));
			UIObjectFactory.SetPackageItemExtension(UI_ChiefBuffShopWindow.URL, typeof(UI_ChiefBuffShopWindow));
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4joj8u3u", typeof(UI_ResShowItem));
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4jpzws3q", typeof(UI_TribeTipsWindow));
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4jpzws3r", typeof(UI_TribeTipsItem));
			UIObjectFactory.SetPackageItemExtension(UI_ChiefFightMyPointRecordCom.URL, typeof(UI_ChiefFightMyPointRecordCom));
			UIObjectFactory.SetPackageItemExtension(UI_ChiefFightMyPointRecordItem.URL, typeof(UI_ChiefFightMyPointRecordItem));
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4js30l66", typeof(UI_mainBuffItem));
			UIObjectFactory.SetPackageItemExtension(UI_ButtonChiefTitleCommon.URL, typeof(UI_ButtonChiefTitleCommon));
			UIObjectFactory.SetPackageItemExtension(UI_ChiefDonationWindow.URL, typeof(UI_ChiefDonationWindow));
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4jss0d5", typeof(UI_ChiefRewardView));
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4jss0d6", typeof(UI_PlayInfoItem));
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4jw81125", typeof(UI_OutActivityButton));
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4jwayd3m", typeof(UI_BuffInfoCom));
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4jwcig3k", typeof(UI_BuffMainInfoCom));
			// Its ConstructFromXML casts children 1 and 2 to UI_ChiefMainView and
			// UI_ChiefRewardView, which are both registered in this method.
			UIObjectFactory.SetPackageItemExtension(UI_ChiefFightWindow.URL, typeof(UI_ChiefFightWindow));
			UIObjectFactory.SetPackageItemExtension(UI_ChiefMainView.URL, typeof(UI_ChiefMainView));
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4jyd2q1f", typeof(UI_ChiefScenePlayerView));
			UIObjectFactory.SetPackageItemExtension(UI_ChiefMapPlayerItem.URL, typeof(UI_ChiefMapPlayerItem));
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4jyd2q1i", typeof(UI_ChiefOccupationWindow));
			UIObjectFactory.SetPackageItemExtension("ui://fw4t9i4jyd2q1k", typeof(UI_OccupationPlayerItem));
			UIObjectFactory.SetPackageItemExtension(UI_ChiefChangeOccTipsWindow.URL, typeof(UI_ChiefChangeOccTipsWindow));
			UIObjectFactory.SetPackageItemExtension(UI_TeribeTipsView.URL, typeof(UI_TeribeTipsView));
		}
	}
}
