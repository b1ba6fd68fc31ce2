/*
 * Binds the UI_Family package's FamilyWarWindow component: one controller, a close button, a
 * GLabel description, an award button and an embedded award view.
 */
using FairyGUI;
namespace UI_Family
{
	public class UI_FamilyWarWindow : GComponent
	{
		public Controller m_FamilyAwardVIew;
		public GButton m_closeButton;
		public GLabel m_dec;
		public GButton m_awardButton;
		public UI_FamilyBattleAwardView m_familyBattleAwardView;
		public const string URL = "ui://afk6ipzjohiq2r";

		public static UI_FamilyWarWindow CreateInstance()
		{
			return (UI_FamilyWarWindow)UIPackage.CreateObject("UI_Family", "FamilyWarWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_FamilyAwardVIew = GetControllerAt(0);
			m_closeButton = (GButton)GetChildAt(4);
			m_dec = (GLabel)GetChildAt(6);
			m_awardButton = (GButton)GetChildAt(7);
			// This cast succeeds only if the package builds child 9 as a UI_FamilyBattleAwardView.
			m_familyBattleAwardView = (UI_FamilyBattleAwardView)GetChildAt(9);
		}
	}
}
