/*
 * Binds a pet ranking row: two controllers from indices 1 and 2, and name, HP and avatar children
 * from indices 1, 4 and 5. All of them become available once base.ConstructFromXML has run.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_PetRanking : GButton
	{
		public Controller m_showTypeCon;
		public Controller m_isState;
		public GTextField m_petName;
		public GTextField m_hp;
		public GButton m_PetAvatar;
		public const string URL = "ui://cgim7o6cpa1v66";

		public static UI_PetRanking CreateInstance()
		{
			return (UI_PetRanking)UIPackage.CreateObject("UI_Pet", "PetRanking");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller index 0 stays unbound. The layout's controller order decides which
			// controller each field gets.
			m_showTypeCon = GetControllerAt(1);
			m_isState = GetControllerAt(2);
			m_petName = (GTextField)GetChildAt(1);
			m_hp = (GTextField)GetChildAt(4);
			m_PetAvatar = (GButton)GetChildAt(5);
		}
	}
}
