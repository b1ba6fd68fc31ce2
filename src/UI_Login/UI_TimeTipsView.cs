/*
 * Binds the time tips view. It caches a time mark of the registered UI_ComTimeMark type, three
 * buttons and a server-day text from children 2 to 6.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Login
{
	public class UI_TimeTipsView : GComponent
	{
		public UI_ComTimeMark m_cnt_left_time;
		public GButton m_btn_community;
		public GButton m_closeButton;
		public GButton m_btn_add_dc;
		public GTextField m_txt_server_day;
		public const string URL = "ui://5ypvdcdqlck44c";

		public static UI_TimeTipsView CreateInstance()
		{
			return (UI_TimeTipsView)UIPackage.CreateObject("UI_Login", "TimeTipsView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			m_cnt_left_time = (UI_ComTimeMark)GetChildAt(2);
			m_btn_community = (GButton)GetChildAt(3);
			m_closeButton = (GButton)GetChildAt(4);
			m_btn_add_dc = (GButton)GetChildAt(5);
			m_txt_server_day = (GTextField)GetChildAt(6);
		}
	}
}
