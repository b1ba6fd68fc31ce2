/*
 * Binds one rune entry: two controllers, an item button, a nested label, a remove control and an
 * image. ConstructFromXML reads them from indices 0 to 3 after the base button setup.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_PetRuneIntoItem : GButton
	{
		public Controller m_ctrl_remove;
		public Controller m_ctrl_boom;
		public GButton m_item;
		public UI_PetRunesAttrisLabel2 m_lb_desc;
		/// <summary>
		/// Despite the name, this field is a GLoader and not a GButton. Code that handles it must
		/// treat it as a loader.
		/// </summary>
		public GLoader m_btn_remove;
		public GImage m_boom;
		public const string URL = "ui://cgim7o6cp6webhs";

		public static UI_PetRuneIntoItem CreateInstance()
		{
			return (UI_PetRuneIntoItem)UIPackage.CreateObject("UI_Pet", "PetRuneIntoItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controllers 0 and 1 and children 0 to 3 are bound in order, with no index skipped.
			m_ctrl_remove = GetControllerAt(0);
			m_ctrl_boom = GetControllerAt(1);
			m_item = (GButton)GetChildAt(0);
			m_lb_desc = (UI_PetRunesAttrisLabel2)GetChildAt(1);
			m_btn_remove = (GLoader)GetChildAt(2);
			m_boom = (GImage)GetChildAt(3);
		}
	}
}
