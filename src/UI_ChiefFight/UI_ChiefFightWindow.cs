/*
 * Wraps the top-level window and holds a tab controller, a background button, the main and reward
 * views and a button list, all bound by index in ConstructFromXML.
 */
namespace UI_ChiefFight
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_ChiefFightWindow : GComponent
	{
		public Controller m_tabCtr;
		public GButton m_bg;
		public UI_ChiefMainView m_chiefMainView;
		public UI_ChiefRewardView m_chiefRewardView;
		public GList m_list_btns;
		public const string URL = "ui://fw4t9i4jxc8v0";

		public static UI_ChiefFightWindow CreateInstance()
		{
			return (UI_ChiefFightWindow)UIPackage.CreateObject("UI_ChiefFight", "ChiefFightWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_tabCtr = GetControllerAt(0);
			m_bg = (GButton)GetChildAt(0);
			// Both view casts require their classes to be registered by
			// UI_ChiefFightBinder.BindAll first.
			m_chiefMainView = (UI_ChiefMainView)GetChildAt(1);
			m_chiefRewardView = (UI_ChiefRewardView)GetChildAt(2);
			m_list_btns = (GList)GetChildAt(3);
		}
	}
}
