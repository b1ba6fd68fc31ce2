/*
 * Composite wrapper whose first two children are themselves wrapper types, a monthly card item and
 * a card award item.
 */
namespace UI_Activitys
{
	public class UI_CardTypeItem1 : FairyGUI.GComponent
	{
		public UI_MonthlyCardItem1 m_MonthlyCardItem;
		public UI_CardAwardItem2 m_CardAwardItem;
		public const string URL = "ui://br60o1wyutzfr3x";

		public static UI_CardTypeItem1 CreateInstance()
		{
			return (UI_CardTypeItem1)FairyGUI.UIPackage.CreateObject("UI_Activitys", "CardTypeItem1");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Both casts succeed only if the child items' registrations in BindAll ran before this
			// component was created.
			m_MonthlyCardItem = (UI_MonthlyCardItem1)GetChildAt(0);
			m_CardAwardItem = (UI_CardAwardItem2)GetChildAt(1);
		}
	}
}
