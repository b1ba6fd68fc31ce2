/*
 * Binds the guardAttriItem button from the UI_Family package. After the base GButton loads its
 * controllers, children and transitions from XML, one controller, nine children and three
 * transitions are cached by index. Two of the children are cast to UI_guardProgressBarAttri and
 * UI_guardAttriUpItem, and those casts succeed only if the package builds those children as these
 * classes.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_Family
{
	public class UI_guardAttriItem : GButton
	{
		public Controller m_attriLevelAddCon;
		public GTextField m_attriName;
		public GTextField m_attriText;
		public UI_guardProgressBarAttri m_attriPro;
		public GList m_selectAttriList;
		public GImage m_select;
		public GLoader m_upLevelAni;
		public GLoader m_upLevelAni1;
		public UI_guardAttriUpItem m_attriAddItem;
		public UI_guardAttriUpItem m_attriAddItem1;
		public Transition m_ani1;
		public Transition m_ani2;
		public Transition m_ani3;
		public const string URL = "ui://afk6ipzjcaaubi";

		public static UI_guardAttriItem CreateInstance()
		{
			return (UI_guardAttriItem)UIPackage.CreateObject("UI_Family", "guardAttriItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 is left unbound, and the one field here reads index 1.
			m_attriLevelAddCon = GetControllerAt(1);
			m_attriName = (GTextField)GetChildAt(1);
			m_attriText = (GTextField)GetChildAt(2);
			m_attriPro = (UI_guardProgressBarAttri)GetChildAt(3);
			// Children 4 to 6 are not bound, so the list field starts at index 7.
			m_selectAttriList = (GList)GetChildAt(7);
			m_select = (GImage)GetChildAt(8);
			m_upLevelAni = (GLoader)GetChildAt(9);
			m_upLevelAni1 = (GLoader)GetChildAt(10);
			m_attriAddItem = (UI_guardAttriUpItem)GetChildAt(11);
			m_attriAddItem1 = (UI_guardAttriUpItem)GetChildAt(12);
			// Transitions are read by their position 0 to 2 in the component.
			m_ani1 = GetTransitionAt(0);
			m_ani2 = GetTransitionAt(1);
			m_ani3 = GetTransitionAt(2);
		}
	}
}
