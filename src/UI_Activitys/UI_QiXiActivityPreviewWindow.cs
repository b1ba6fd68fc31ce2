/*
 * Binds the QiXiActivityPreviewWindow, caching a close button, a look button and a time text after
 * FairyGUI has built it.
 */
namespace UI_Activitys
{
	public class UI_QiXiActivityPreviewWindow : FairyGUI.GComponent
	{
		public FairyGUI.GButton m_closeBtn;
		public FairyGUI.GButton m_lookBtn;
		public FairyGUI.GTextField m_timeText;
		public const string URL = "ui://br60o1wyczesrb89";

		public static UI_QiXiActivityPreviewWindow CreateInstance()
		{
			return (UI_QiXiActivityPreviewWindow)FairyGUI.UIPackage.CreateObject("UI_Activitys", "QiXiActivityPreviewWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Indices 0 to 3 and 6 are not bound, the same positions used by the month-card
			// preview window.
			m_closeBtn = (FairyGUI.GButton)GetChildAt(4);
			m_lookBtn = (FairyGUI.GButton)GetChildAt(5);
			m_timeText = (FairyGUI.GTextField)GetChildAt(7);
		}
	}
}
