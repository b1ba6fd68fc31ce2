/*
 * Binds the UI_Family package's FamilyPetsTypeSelectWindow component: a state controller, a save
 * controller, a background button, an attribute text, lists for pets and pet types, a submit
 * button and a time text.
 */
using FairyGUI;
namespace UI_Family
{
	public class UI_FamilyPetsTypeSelectWindow : GComponent
	{
		public Controller m_ctrl_state;
		public Controller m_ctrl_save;
		public GButton m_bg;
		public GTextField m_txt_attri;
		public GList m_list_pets;
		public GList m_list_petTypes;
		public GButton m_btn_submit;
		public GTextField m_txt_time;
		public const string URL = "ui://afk6ipzjs3wkgf";

		public static UI_FamilyPetsTypeSelectWindow CreateInstance()
		{
			return (UI_FamilyPetsTypeSelectWindow)UIPackage.CreateObject("UI_Family", "FamilyPetsTypeSelectWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_state = GetControllerAt(0);
			m_ctrl_save = GetControllerAt(1);
			m_bg = (GButton)GetChildAt(0);
			m_txt_attri = (GTextField)GetChildAt(5);
			// Both lists are GList at adjacent indices 6 and 7. Swapping them in the package would
			// still pass the casts but bind each field to the other list.
			m_list_pets = (GList)GetChildAt(6);
			m_list_petTypes = (GList)GetChildAt(7);
			m_btn_submit = (GButton)GetChildAt(8);
			m_txt_time = (GTextField)GetChildAt(11);
		}
	}
}
