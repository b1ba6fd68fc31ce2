/*
 * Binds a treasure list item to typed fields: two controllers, an avatar button, a price, two rich
 * text fields and an image. The package builds the item, then ConstructFromXML binds each part by
 * position.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_TreasureCourt
{
	public class UI_Ranking_TreasureItem : GButton
	{
		public Controller m_isPetOrItem;
		public Controller m_isCanBuy;
		public GButton m_PetAvatar;
		public GTextField m_price;
		public GRichTextField m_CombatEffectiveness;
		public GRichTextField m_spriteName;
		public GImage m_trans;
		public const string URL = "ui://3ufhdtfim4btg";

		public static UI_Ranking_TreasureItem CreateInstance()
		{
			return (UI_Ranking_TreasureItem)UIPackage.CreateObject("UI_TreasureCourt", "Ranking_TreasureItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_isPetOrItem = GetControllerAt(1);
			m_isCanBuy = GetControllerAt(2);
			m_PetAvatar = (GButton)GetChildAt(2);
			m_price = (GTextField)GetChildAt(3);
			// Children 4, 5, 7 and 9 are skipped, so these indices must follow the package order.
			m_CombatEffectiveness = (GRichTextField)GetChildAt(6);
			m_spriteName = (GRichTextField)GetChildAt(8);
			m_trans = (GImage)GetChildAt(10);
		}
	}
}
