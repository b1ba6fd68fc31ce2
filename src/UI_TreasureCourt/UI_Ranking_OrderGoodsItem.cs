/*
 * Binds one order row, a button-based list item, to typed fields for its avatar, price, texts and
 * three action buttons, after FairyGUI builds it from the package.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_TreasureCourt
{
	public class UI_Ranking_OrderGoodsItem : GButton
	{
		public Controller m_isPetOrItem;
		public Controller m_isOrderState;
		public GButton m_PetAvatar;
		public GTextField m_price;
		public GRichTextField m_CombatEffectiveness;
		public GRichTextField m_spriteName;
		public GRichTextField m_tiemText;
		public GRichTextField m_numberText;
		public GButton m_paymentButton;
		public GButton m_cancelButton;
		public GButton m_delButton;
		public const string URL = "ui://3ufhdtfim4bt1o";

		public static UI_Ranking_OrderGoodsItem CreateInstance()
		{
			return (UI_Ranking_OrderGoodsItem)UIPackage.CreateObject("UI_TreasureCourt", "Ranking_OrderGoodsItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 is not bound. Controllers and children are separate lists, so index 2
			// names different objects in each.
			m_isPetOrItem = GetControllerAt(1);
			m_isOrderState = GetControllerAt(2);
			m_PetAvatar = (GButton)GetChildAt(2);
			m_price = (GTextField)GetChildAt(3);
			m_CombatEffectiveness = (GRichTextField)GetChildAt(5);
			m_spriteName = (GRichTextField)GetChildAt(7);
			m_tiemText = (GRichTextField)GetChildAt(9);
			m_numberText = (GRichTextField)GetChildAt(10);
			m_paymentButton = (GButton)GetChildAt(11);
			m_cancelButton = (GButton)GetChildAt(12);
			m_delButton = (GButton)GetChildAt(13);
		}
	}
}
