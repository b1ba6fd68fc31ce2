/*
 * Typed view of the UI_Pet PetAbsorbWindow component: one controller plus a pet list, a pet head
 * and name, an item and its name, a description label, an OK button and a resource button. The
 * base build must finish before the indexed lookups, and each cast throws if the package's child
 * order no longer matches.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_PetAbsorbWindow : GComponent
	{
		public Controller m_isConsumeCon;
		public GButton m_Bg;
		public GComponent m_cnt_resource;
		public GList m_petList;
		public GButton m_petHead;
		public GTextField m_petName;
		public GButton m_item;
		public GTextField m_itemName;
		public GLabel m_descTitle;
		public GButton m_okButton;
		public GButton m_resouceItem;

		public const string URL = "ui://cgim7o6cjngsbgg";

		public static UI_PetAbsorbWindow CreateInstance()
		{
			return (UI_PetAbsorbWindow)UIPackage.CreateObject("UI_Pet", "PetAbsorbWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_isConsumeCon = GetControllerAt(0);
			m_Bg = (GButton)GetChildAt(0);
			m_cnt_resource = (GComponent)GetChildAt(1);
			m_petList = (GList)GetChildAt(3);
			// Children 4 to 10 are not bound, so the next field is at index 11.
			m_petHead = (GButton)GetChildAt(11);
			m_petName = (GTextField)GetChildAt(12);
			m_item = (GButton)GetChildAt(13);
			m_itemName = (GTextField)GetChildAt(14);
			m_descTitle = (GLabel)GetChildAt(17);
			// Index 18 is skipped between m_descTitle at 17 and m_okButton at 19, as are 15 and 16
			// before them.
			m_okButton = (GButton)GetChildAt(19);
			m_resouceItem = (GButton)GetChildAt(20);
		}
	}
}
