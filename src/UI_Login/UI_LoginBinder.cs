/*
 * Registers each custom class of the UI_Login package against its item URL, so the factory builds
 * those classes instead of plain components. BindAll has to run before any of these items is
 * created, including as a child. UI_LoginWindow builds UI_GameLoginWindow, UI_ServerSelectionNew
 * and UI_TimeTipsView as children during its own construction, and those in turn cast their
 * children to types registered here.
 */
using FairyGUI;

namespace UI_Login
{
	public class UI_LoginBinder
	{
		public static void BindAll()
		{
			// The order of these calls does not matter, since registering only records a mapping
			// and nothing is created until an object is requested.
			UIObjectFactory.SetPackageItemExtension(UI_PcLoginView.URL, typeof(UI_PcLoginView));
			UIObjectFactory.SetPackageItemExtension(UI_PreviewText.URL, typeof(UI_PreviewText));
			UIObjectFactory.SetPackageItemExtension(UI_LoginTipsWindow.URL, typeof(UI_LoginTipsWindow));
			// A literal URL must match the package item exactly. On a mismatch that item is built
			// as its base type, and any cast to UI_CntEvaluationReward then throws.
			UIObjectFactory.SetPackageItemExtension("ui://5ypvdcdqgkk44l", typeof(UI_CntEvaluationReward));
			UIObjectFactory.SetPackageItemExtension(UI_btn_fb_label.URL, typeof(UI_btn_fb_label));
			UIObjectFactory.SetPackageItemExtension(UI_PhoneInfoWindow.URL, typeof(UI_PhoneInfoWindow));
			UIObjectFactory.SetPackageItemExtension(UI_GameLoginWindow.URL, typeof(UI_GameLoginWindow));
			UIObjectFactory.SetPackageItemExtension("ui://5ypvdcdqhnd0i", typeof(UI_Component1));
			UIObjectFactory.SetPackageItemExtension("ui://5ypvdcdqhnd0m", typeof(UI_ComAgreeTxt));
			UIObjectFactory.SetPackageItemExtension(UI_MultilingualModule.URL, typeof(UI_MultilingualModule));
			UIObjectFactory.SetPackageItemExtension("ui://5ypvdcdql1k63v", typeof(UI_BtnNotice));
			UIObjectFactory.SetPackageItemExtension("ui://5ypvdcdqlck44b", typeof(UI_ComTimeMark));
			UIObjectFactory.SetPackageItemExtension(UI_TimeTipsView.URL, typeof(UI_TimeTipsView));
			UIObjectFactory.SetPackageItemExtension(UI_EvaluateWindow.URL, typeof(UI_EvaluateWindow));
			UIObjectFactory.SetPackageItemExtension(UI_itemStar.URL, typeof(UI_itemStar));
			UIObjectFactory.SetPackageItemExtension(UI_FBSharedWindow.URL, typeof(UI_FBSharedWindow));
			UIObjectFactory.SetPackageItemExtension(UI_ItemFBShard.URL, typeof(UI_ItemFBShard));
			UIObjectFactory.SetPackageItemExtension(UI_LoginWindow.URL, typeof(UI_LoginWindow));
			UIObjectFactory.SetPackageItemExtension("ui://5ypvdcdqqhg2v", typeof(UI_AgreementWindow));
			UIObjectFactory.SetPackageItemExtension("ui://5ypvdcdqqhg2x", typeof(UI_AnnouncementWindow));
			UIObjectFactory.SetPackageItemExtension(UI_ServerSelectionNew.URL, typeof(UI_ServerSelectionNew));
			UIObjectFactory.SetPackageItemExtension("ui://5ypvdcdqr45r1b", typeof(UI_ComBtnServer));
			UIObjectFactory.SetPackageItemExtension("ui://5ypvdcdqrh6120", typeof(UI_ComPrivacyTips));
			UIObjectFactory.SetPackageItemExtension("ui://5ypvdcdqs8lf11", typeof(UI_ComContentTips));
			UIObjectFactory.SetPackageItemExtension(UI_RealNameCheckWindow.URL, typeof(UI_RealNameCheckWindow));
			UIObjectFactory.SetPackageItemExtension("ui://5ypvdcdqy8k73z", typeof(UI_CntEvaluationItem));
			UIObjectFactory.SetPackageItemExtension("ui://5ypvdcdqy8k740", typeof(UI_CntEvaluation));
			UIObjectFactory.SetPackageItemExtension("ui://5ypvdcdqy8k744", typeof(UI_AdviseWindow));
		}
	}
}
