/*
 * Wraps the daily check-in page. It binds the sign-in and second button, the regular and extra
 * award lists, a reward box button and the sign-in day label by child position.
 */
namespace UI_Welfare
{
	public class UI_WelfareDailyCheckInView : FairyGUI.GComponent
	{
		public FairyGUI.GButton m_signInButton;
		public FairyGUI.GButton m_studyButton;
		public FairyGUI.GList m_signAwardList;
		public FairyGUI.GList m_extraAwardList;
		public UI_boxItemButton m_boxButton;
		public FairyGUI.GTextField m_signInDay;
		public const string URL = "ui://3in80djysjplx";

		public static UI_WelfareDailyCheckInView CreateInstance()
		{
			return (UI_WelfareDailyCheckInView)FairyGUI.UIPackage.CreateObject("UI_Welfare", "WelfareDailyCheckInView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_signInButton = (FairyGUI.GButton)this.GetChildAt(2);
			this.m_studyButton = (FairyGUI.GButton)this.GetChildAt(3);
			this.m_signAwardList = (FairyGUI.GList)this.GetChildAt(4);
			this.m_extraAwardList = (FairyGUI.GList)this.GetChildAt(5);
			// This cast needs UI_boxItemButton registered first. The box's light controller and
			// transition are then reachable through this field.
			this.m_boxButton = (UI_boxItemButton)this.GetChildAt(6);
			this.m_signInDay = (FairyGUI.GTextField)this.GetChildAt(8);
		}
	}
}
