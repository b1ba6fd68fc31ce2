/*
 * A customer service window from the UI_Chat package. It binds a background button and three
 * lists, each followed by a group, by index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Chat
{
	public class UI_CustomerServiceWindow : GComponent
	{
		public GButton m_Bg;
		public GList m_list_chats;
		public GGroup m_1;
		public GList m_list_trades;
		public GGroup m_2;
		public GList m_list_services;
		public GGroup m_3;
		public const string URL = "ui://feg8ydt6s8lf2d";

		public static UI_CustomerServiceWindow CreateInstance()
		{
			return (UI_CustomerServiceWindow)UIPackage.CreateObject("UI_Chat", "CustomerServiceWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Bg = (GButton)GetChildAt(0);
			m_list_chats = (GList)GetChildAt(4);
			// Each group follows its list at the next index: 4 and 5, 9 and 10, 14 and 15. The
			// indices in between are unbound.
			m_1 = (GGroup)GetChildAt(5);
			m_list_trades = (GList)GetChildAt(9);
			m_2 = (GGroup)GetChildAt(10);
			m_list_services = (GList)GetChildAt(14);
			m_3 = (GGroup)GetChildAt(15);
		}
	}
}
