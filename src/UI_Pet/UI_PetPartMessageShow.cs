/*
 * Binds one pet summary entry that extends GButton: three controllers, avatar, name and HP fields,
 * a deposit button, two element buttons and a touch graph. ConstructFromXML reads each part by
 * index after the base button setup has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_PetPartMessageShow : GButton
	{
		public Controller m_showTypeCon;
		public Controller m_stoStateCon;
		public Controller m_isState;
		public GButton m_PetAvatar;
		public GTextField m_petName;
		public GTextField m_petHp;
		public GButton m_depositButton;
		public UI_elementAttriButton m_enement1;
		public UI_elementAttriButton m_enement2;
		public GGraph m_touch;
		public const string URL = "ui://cgim7o6cpa1v7y";

		public static UI_PetPartMessageShow CreateInstance()
		{
			return (UI_PetPartMessageShow)UIPackage.CreateObject("UI_Pet", "PetPartMessageShow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller index 2 is skipped, so m_isState comes from index 3 and not 2.
			m_showTypeCon = GetControllerAt(0);
			m_stoStateCon = GetControllerAt(1);
			m_isState = GetControllerAt(3);
			m_PetAvatar = (GButton)GetChildAt(1);
			m_petName = (GTextField)GetChildAt(2);
			m_petHp = (GTextField)GetChildAt(5);
			m_depositButton = (GButton)GetChildAt(6);
			// Both element fields use the nested UI_elementAttriButton type from children 7 and 8.
			// Each cast fails if the layout puts a different class there.
			m_enement1 = (UI_elementAttriButton)GetChildAt(7);
			m_enement2 = (UI_elementAttriButton)GetChildAt(8);
			// The touch graph is child 14, far past the other bound children. Indices 9 through 13
			// are left unbound.
			m_touch = (GGraph)GetChildAt(14);
		}
	}
}
