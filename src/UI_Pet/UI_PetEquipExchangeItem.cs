/*
 * Binds the parts of one row of the equipment exchange list after FairyGUI builds it: a state
 * controller, an avatar, name and rating fields, and two buttons. CreateInstance returns a row
 * only if the package maps the item to this class.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_PetEquipExchangeItem : GButton
	{
		public Controller m_isState;
		public GButton m_PetAvatar;
		public GTextField m_petName;
		public GRichTextField m_CombatEffectiveness;
		public GButton m_bindButton;
		public GButton m_bloodButton;
		public const string URL = "ui://cgim7o6cl02dk0";

		public static UI_PetEquipExchangeItem CreateInstance()
		{
			return (UI_PetEquipExchangeItem)UIPackage.CreateObject("UI_Pet", "PetEquipExchangeItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Only controller index 1 is bound, not index 0. If the layout reorders its
			// controllers, this field silently points at a different one.
			m_isState = GetControllerAt(1);
			m_PetAvatar = (GButton)GetChildAt(1);
			m_petName = (GTextField)GetChildAt(2);
			m_CombatEffectiveness = (GRichTextField)GetChildAt(4);
			m_bindButton = (GButton)GetChildAt(5);
			m_bloodButton = (GButton)GetChildAt(6);
		}
	}
}
