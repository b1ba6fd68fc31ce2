/*
 * Gives typed access to the MonthlyCardItem1 component. ConstructFromXML runs while FairyGUI
 * builds the item. It caches two controllers and eight children: paired text fields and loaders, a
 * price button and a label.
 */
namespace UI_Activitys
{
	public class UI_MonthlyCardItem1 : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_isVip;
		public FairyGUI.Controller m_tipsTextCon;
		public FairyGUI.GTextField m_addLevelUp;
		public FairyGUI.GTextField m_addLevelUp1;
		public FairyGUI.GTextField m_diamodNum;
		public FairyGUI.GTextField m_diamodNum1;
		public FairyGUI.GLoader m_awardIcon;
		public FairyGUI.GLoader m_awardIcon1;
		public FairyGUI.GButton m_priceButton;
		public FairyGUI.GLabel m_privilegeDec;
		public const string URL = "ui://br60o1wyutzfr3w";

		public static UI_MonthlyCardItem1 CreateInstance()
		{
			return (UI_MonthlyCardItem1)FairyGUI.UIPackage.CreateObject("UI_Activitys", "MonthlyCardItem1");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 is stored as m_isVip and controller 1 as m_tipsTextCon. Swapping them
			// in the editor would silently exchange the two.
			m_isVip = GetControllerAt(0);
			m_tipsTextCon = GetControllerAt(1);
			// Children 0 to 4 and 7 are not bound. Each pair, such as m_addLevelUp and
			// m_addLevelUp1, takes adjacent indices, so reordering either member breaks the
			// pairing.
			m_addLevelUp = (FairyGUI.GTextField)GetChildAt(5);
			m_addLevelUp1 = (FairyGUI.GTextField)GetChildAt(6);
			m_diamodNum = (FairyGUI.GTextField)GetChildAt(8);
			m_diamodNum1 = (FairyGUI.GTextField)GetChildAt(9);
			m_awardIcon = (FairyGUI.GLoader)GetChildAt(10);
			m_awardIcon1 = (FairyGUI.GLoader)GetChildAt(11);
			m_priceButton = (FairyGUI.GButton)GetChildAt(12);
			m_privilegeDec = (FairyGUI.GLabel)GetChildAt(13);
		}
	}
}
