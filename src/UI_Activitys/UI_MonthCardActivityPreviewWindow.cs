/*
 * Binds the MonthCardActivityPreviewWindow. After construction it holds the m_monthCon controller,
 * two buttons and a time text, all looked up by index.
 */
namespace UI_Activitys
{
	public class UI_MonthCardActivityPreviewWindow : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_monthCon;
		public FairyGUI.GButton m_closeBtn;
		public FairyGUI.GButton m_lookBtn;
		public FairyGUI.GTextField m_timeText;
		public const string URL = "ui://br60o1wyutzfrbaw";

		public static UI_MonthCardActivityPreviewWindow CreateInstance()
		{
			return (UI_MonthCardActivityPreviewWindow)FairyGUI.UIPackage.CreateObject("UI_Activitys", "MonthCardActivityPreviewWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_monthCon = GetControllerAt(0);
			// The first four children are left unbound, and child 6 is skipped between the buttons
			// and the time text.
			m_closeBtn = (FairyGUI.GButton)GetChildAt(4);
			m_lookBtn = (FairyGUI.GButton)GetChildAt(5);
			m_timeText = (FairyGUI.GTextField)GetChildAt(7);
		}
	}
}
