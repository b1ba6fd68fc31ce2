/*
 * Binds the evaluation window. After base construction it caches the close and submit buttons and
 * two lists, one of stars and one of rewards, by child index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Login
{
	public class UI_EvaluateWindow : GComponent
	{
		public GButton m_closeButton;
		public GList m_list_stars;
		public GList m_list_reward;
		public GButton m_btn_submit;
		public const string URL = "ui://5ypvdcdqlck44d";

		public static UI_EvaluateWindow CreateInstance()
		{
			return (UI_EvaluateWindow)UIPackage.CreateObject("UI_Login", "EvaluateWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			m_closeButton = (GButton)GetChildAt(1);
			m_list_stars = (GList)GetChildAt(2);
			m_list_reward = (GList)GetChildAt(3);
			m_btn_submit = (GButton)GetChildAt(4);
		}
	}
}
