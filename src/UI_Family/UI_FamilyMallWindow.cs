/*
 * Binds the UI_Family package's FamilyMallWindow component to typed fields: a background button,
 * plus and minus buttons, item text fields, a mall list and a description button. Three GGroup
 * fields are bound alongside text fields at nearby indices. A GGroup is itself an entry in the
 * child list, so it takes an index like any widget.
 */
using FairyGUI;
namespace UI_Family
{
	public class UI_FamilyMallWindow : GComponent
	{
		public GButton m_bg;
		public GButton m_studyButton;
		public GButton m_addMinusButton;
		public GButton m_subMinusButton;
		public GTextField m_num;
		public GGroup m_Quantity;
		public GTextField m_priceAll;
		public GGroup m_TotalPrice;
		public GTextField m_possessText;
		public GGroup m_Have;
		public GTextField m_itemName;
		public GTextField m_itemDec;
		public GList m_mallList;
		public GButton m_descriptionButton;
		public const string URL = "ui://afk6ipzjohiq2j";

		public static UI_FamilyMallWindow CreateInstance()
		{
			return (UI_FamilyMallWindow)UIPackage.CreateObject("UI_Family", "FamilyMallWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// No controller is bound here. Every field comes from GetChildAt, which throws if the
			// package has fewer children than the index asked for.
			m_bg = (GButton)GetChildAt(0);
			m_studyButton = (GButton)GetChildAt(1);
			m_addMinusButton = (GButton)GetChildAt(2);
			m_subMinusButton = (GButton)GetChildAt(3);
			m_num = (GTextField)GetChildAt(6);
			m_Quantity = (GGroup)GetChildAt(7);
			m_priceAll = (GTextField)GetChildAt(10);
			m_TotalPrice = (GGroup)GetChildAt(12);
			m_possessText = (GTextField)GetChildAt(15);
			m_Have = (GGroup)GetChildAt(17);
			m_itemName = (GTextField)GetChildAt(18);
			m_itemDec = (GTextField)GetChildAt(20);
			m_mallList = (GList)GetChildAt(21);
			m_descriptionButton = (GButton)GetChildAt(22);
		}
	}
}
