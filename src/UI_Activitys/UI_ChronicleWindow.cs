/*
 * Typed wrapper for ChronicleWindow that binds a close button, a tree menu, previous and next
 * buttons, a log list and a page text field by child index.
 */
namespace UI_Activitys
{
	public class UI_ChronicleWindow : FairyGUI.GComponent
	{
		public FairyGUI.GButton m_closeButton;
		public FairyGUI.GTree m_menuList;
		public FairyGUI.GButton m_btn_prev;
		public FairyGUI.GButton m_btn_next;
		public FairyGUI.GList m_list_log;
		public FairyGUI.GTextField m_txt_page;
		public const string URL = "ui://br60o1wyrmiib6n";

		public static UI_ChronicleWindow CreateInstance()
		{
			return (UI_ChronicleWindow)FairyGUI.UIPackage.CreateObject("UI_Activitys", "ChronicleWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_closeButton = (FairyGUI.GButton)GetChildAt(2);
			// GTree derives from GList in FairyGUI, so this child must be a tree in the package. A
			// plain list fails the cast.
			m_menuList = (FairyGUI.GTree)GetChildAt(3);
			m_btn_prev = (FairyGUI.GButton)GetChildAt(4);
			m_btn_next = (FairyGUI.GButton)GetChildAt(5);
			m_list_log = (FairyGUI.GList)GetChildAt(6);
			// Index 7 is skipped, so the page text is child 8.
			m_txt_page = (FairyGUI.GTextField)GetChildAt(8);
		}
	}
}
