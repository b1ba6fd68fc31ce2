/*
 * Recycle panel that binds, in child order after the base build, a bag-type controller, three
 * lists, a UI_CounterItem01, two UI_CostItem entries and a get button.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CollectionShop
{
	public class UI_RecycleView : GComponent
	{
		public Controller m_bagType;
		public GList m_btnList;
		public GList m_bagList;
		public GList m_petList;
		public UI_CounterItem01 m_counter;
		public UI_CostItem m_priceItem;
		public UI_CostItem m_myPoints;
		public GButton m_getBtn;
		public const string URL = "ui://7hgl27besfk918";

		public static UI_RecycleView CreateInstance()
		{
			return (UI_RecycleView)UIPackage.CreateObject("UI_CollectionShop", "RecycleView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_bagType = GetControllerAt(0);
			m_btnList = (GList)GetChildAt(0);
			m_bagList = (GList)GetChildAt(2);
			m_petList = (GList)GetChildAt(3);
			// Nested extension types cast correctly only when the binder registered them before
			// this panel was created.
			m_counter = (UI_CounterItem01)GetChildAt(4);
			m_priceItem = (UI_CostItem)GetChildAt(5);
			m_myPoints = (UI_CostItem)GetChildAt(6);
			m_getBtn = (GButton)GetChildAt(7);
		}
	}
}
