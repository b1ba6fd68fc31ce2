/*
 * Binds the UI_Family package's FamilyPetsFeedWindow component to typed fields for its pet name,
 * model slot, attribute and feed lists, free feed button and daily feed count text, plus one
 * controller.
 */
using FairyGUI;
namespace UI_Family
{
	public class UI_FamilyPetsFeedWindow : GComponent
	{
		public Controller m_ctrl_isNone;
		public GButton m_bg;
		public GTextField m_petName;
		public GComponent m_petModel;
		public GList m_list_attris;
		public GList m_list_feeds;
		public GButton m_btn_feed_free;
		public GTextField m_txt_feedTimesToday;
		public const string URL = "ui://afk6ipzjs3wkg9";

		public static UI_FamilyPetsFeedWindow CreateInstance()
		{
			return (UI_FamilyPetsFeedWindow)UIPackage.CreateObject("UI_Family", "FamilyPetsFeedWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// The controller is read by its own index, 0, separately from the children. The
			// children start at the background button, child 0, and skip indices 1 to 3, 6 and 8.
			m_ctrl_isNone = GetControllerAt(0);
			m_bg = (GButton)GetChildAt(0);
			m_petName = (GTextField)GetChildAt(4);
			m_petModel = (GComponent)GetChildAt(5);
			m_list_attris = (GList)GetChildAt(7);
			m_list_feeds = (GList)GetChildAt(9);
			m_btn_feed_free = (GButton)GetChildAt(10);
			m_txt_feedTimesToday = (GTextField)GetChildAt(11);
		}
	}
}
