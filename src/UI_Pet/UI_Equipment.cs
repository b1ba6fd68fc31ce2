/*
 * Wraps a UI_Pet button that holds an item button, an add button and a touch graph, plus two
 * controllers, all bound by index after the base XML build.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_Equipment : GButton
	{
		public Controller m_petEquipPosCon;
		public Controller m_isShowAddCon;
		public GButton m_item;
		public GButton m_addButtton;
		public GGraph m_touch;

		public const string URL = "ui://cgim7o6cpa1v64";

		public static UI_Equipment CreateInstance()
		{
			return (UI_Equipment)UIPackage.CreateObject("UI_Pet", "Equipment");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_petEquipPosCon = GetControllerAt(0);
			m_isShowAddCon = GetControllerAt(1);
			// Child and controller indices are counted separately, so index 0 here is the first
			// child, not controller 0.
			m_item = (GButton)GetChildAt(0);
			m_addButtton = (GButton)GetChildAt(1);
			m_touch = (GGraph)GetChildAt(2);
		}
	}
}
