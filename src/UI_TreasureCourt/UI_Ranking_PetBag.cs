/*
 * Binds a pet bag list item (a button) to two controllers, its avatar button and two rich text
 * fields, all looked up by position after construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_TreasureCourt
{
	public class UI_Ranking_PetBag : GButton
	{
		public Controller m_isPetOrItem;
		public Controller m_isState;
		public GButton m_PetAvatar;
		public GRichTextField m_CombatEffectiveness;
		public GRichTextField m_spriteName;
		public const string URL = "ui://3ufhdtfim4bt1l";

		public static UI_Ranking_PetBag CreateInstance()
		{
			return (UI_Ranking_PetBag)UIPackage.CreateObject("UI_TreasureCourt", "Ranking_PetBag");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 and children 0, 1, 3, 4 and 6 have no field.
			m_isPetOrItem = GetControllerAt(1);
			m_isState = GetControllerAt(2);
			m_PetAvatar = (GButton)GetChildAt(2);
			m_CombatEffectiveness = (GRichTextField)GetChildAt(5);
			m_spriteName = (GRichTextField)GetChildAt(7);
		}
	}
}
