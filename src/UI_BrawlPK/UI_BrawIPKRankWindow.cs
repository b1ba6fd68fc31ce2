/*
 * The ranking window of the UI_BrawlPK package. It binds two controllers, a close button, four
 * GList fields and four UI_BrawIPKRankItem fields, each by its position in the child list the base
 * built from the layout.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_BrawlPK
{
	public class UI_BrawIPKRankWindow : GComponent
	{
		public Controller m_rankType;
		public Controller m_noRankCtr;
		public GButton m_closeBtn;
		public GList m_IntegralList1V1;
		public GList m_IntegralList2V2;
		public GList m_IntegralList5V5;
		public GList m_IntegralList3V3;
		public UI_BrawIPKRankItem m_myIntegralItem1;
		public UI_BrawIPKRankItem m_myIntegralItem2;
		public UI_BrawIPKRankItem m_myIntegralItem3;
		public UI_BrawIPKRankItem m_myIntegralItem4;
		public const string URL = "ui://e90mvc84tbz7k";

		public static UI_BrawIPKRankWindow CreateInstance()
		{
			return (UI_BrawIPKRankWindow)UIPackage.CreateObject("UI_BrawlPK", "BrawIPKRankWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_rankType = GetControllerAt(0);
			m_noRankCtr = GetControllerAt(1);
			// Child 0 and children 2 to 6 are left unbound.
			m_closeBtn = (GButton)GetChildAt(1);
			// The lists are bound in the order 1V1, 2V2, 5V5, 3V3 for children 7 to 10. The field
			// names, not the index order, tell which list is which.
			m_IntegralList1V1 = (GList)GetChildAt(7);
			m_IntegralList2V2 = (GList)GetChildAt(8);
			m_IntegralList5V5 = (GList)GetChildAt(9);
			m_IntegralList3V3 = (GList)GetChildAt(10);
			// Children 11 to 14 are cast to UI_BrawIPKRankItem, which works only if FairyGUI
			// builds them as that class.
			m_myIntegralItem1 = (UI_BrawIPKRankItem)GetChildAt(11);
			m_myIntegralItem2 = (UI_BrawIPKRankItem)GetChildAt(12);
			m_myIntegralItem3 = (UI_BrawIPKRankItem)GetChildAt(13);
			m_myIntegralItem4 = (UI_BrawIPKRankItem)GetChildAt(14);
		}
	}
}
