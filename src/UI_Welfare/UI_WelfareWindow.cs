/*
 * Wraps the top-level welfare window. It holds one child view per welfare feature, a tab button
 * list and three controllers. The views are generated classes themselves, so this binding relies
 * on UI_WelfareBinder.BindAll having registered them. ConstructFromXML runs the base build and
 * then binds each controller and child by position.
 */
namespace UI_Welfare
{
	public class UI_WelfareWindow : FairyGUI.GComponent
	{
		/// <summary>
		/// This shares its name with the controller in UI_WelfareUpgradePoliteView, but it is a
		/// separate controller on this component.
		/// </summary>
		public FairyGUI.Controller m_Welfare;
		public FairyGUI.Controller m_isShowCheckInAward;
		public FairyGUI.Controller m_isShowRecord;
		public FairyGUI.GButton m_Bg;
		public UI_WelfareDailyCheckInView m_WelfareDailyCheckInView;
		public UI_WelfareUpgradePoliteView m_WelfareUpgradePoliteView;
		public UI_WelfareOnlineLotteryView m_WelfareOnlineLotteryView;
		public UI_WelfarePackageCodeView m_WelfarePackageCodeView;
		public UI_RecommendView m_RecommendView;
		public UI_ServerExpView m_ServerExpView;
		public UI_WelfareAncientBenedictionView m_WelfareAncientBenedictionView;
		public FairyGUI.GList m_tagButtonList;
		public UI_WelfareSelectGiftView m_WelfareSelectGiftView;
		public UI_WelfareDailyCheckInAwardView m_WelfareDailyCheckInAwardView;
		public UI_AncientBenedictionRecordView m_AncientBenedictionRecordView;
		public const string URL = "ui://3in80djysjpl1b";

		public static UI_WelfareWindow CreateInstance()
		{
			return (UI_WelfareWindow)FairyGUI.UIPackage.CreateObject("UI_Welfare", "WelfareWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_Welfare = this.GetControllerAt(0);
			this.m_isShowCheckInAward = this.GetControllerAt(1);
			this.m_isShowRecord = this.GetControllerAt(2);
			// Child 0 is not bound.
			this.m_Bg = (FairyGUI.GButton)this.GetChildAt(1);
			// Children 2 to 8 are feature views, 9 is the tab list, and 10 to 12 are three more
			// views. Reordering them in the layout breaks these casts.
			this.m_WelfareDailyCheckInView = (UI_WelfareDailyCheckInView)this.GetChildAt(2);
			this.m_WelfareUpgradePoliteView = (UI_WelfareUpgradePoliteView)this.GetChildAt(3);
			this.m_WelfareOnlineLotteryView = (UI_WelfareOnlineLotteryView)this.GetChildAt(4);
			this.m_WelfarePackageCodeView = (UI_WelfarePackageCodeView)this.GetChildAt(5);
			this.m_RecommendView = (UI_RecommendView)this.GetChildAt(6);
			this.m_ServerExpView = (UI_ServerExpView)this.GetChildAt(7);
			this.m_WelfareAncientBenedictionView = (UI_WelfareAncientBenedictionView)this.GetChildAt(8);
			this.m_tagButtonList = (FairyGUI.GList)this.GetChildAt(9);
			this.m_WelfareSelectGiftView = (UI_WelfareSelectGiftView)this.GetChildAt(10);
			this.m_WelfareDailyCheckInAwardView = (UI_WelfareDailyCheckInAwardView)this.GetChildAt(11);
			this.m_AncientBenedictionRecordView = (UI_AncientBenedictionRecordView)this.GetChildAt(12);
		}
	}
}
