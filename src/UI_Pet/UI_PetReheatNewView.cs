/*
 * Pet reheat panel nested in UI_PetReheatNewWindow. It binds one list controller, close, head,
 * reheat, save and ten-times buttons, a nested attribute item, a result list, one-time and
 * ten-time item lists, and count and tip text fields. ConstructFromXML reads them by fixed index
 * after the base class has created every child.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_PetReheatNewView : GComponent
	{
		public Controller m_isShowList;
		public GButton m_closeButton;
		public GButton m_PetHead;
		public GTextField m_petName;
		public UI_petReheatAttriNewItem m_nowReheatAttriItem;
		public GList m_resultList;
		/// <summary>
		/// The single and ten-times actions each get their own button, item list and count field:
		/// m_reheatButton, m_oneItemList and m_oneSelectNum for one, and m_reheatTenButton,
		/// m_tenItemList and m_TenSelectNum for ten.
		/// </summary>
		public GButton m_reheatButton;
		public GButton m_saveButton;
		public GButton m_reheatTenButton;
		public GList m_oneItemList;
		public GList m_tenItemList;
		public GTextField m_oneSelectNum;
		public GTextField m_TenSelectNum;
		public GTextField m_tipText;
		public GTextField m_tipText2;
		public const string URL = "ui://cgim7o6ccc39bex";

		public static UI_PetReheatNewView CreateInstance()
		{
			return (UI_PetReheatNewView)UIPackage.CreateObject("UI_Pet", "PetReheatNewView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller index 0 is bound here. Binding of children starts at 2, so children 0 and
			// 1 stay unbound.
			m_isShowList = GetControllerAt(0);
			m_closeButton = (GButton)GetChildAt(2);
			m_PetHead = (GButton)GetChildAt(3);
			m_petName = (GTextField)GetChildAt(4);
			m_nowReheatAttriItem = (UI_petReheatAttriNewItem)GetChildAt(5);
			m_resultList = (GList)GetChildAt(7);
			m_reheatButton = (GButton)GetChildAt(8);
			m_saveButton = (GButton)GetChildAt(9);
			m_reheatTenButton = (GButton)GetChildAt(10);
			m_oneItemList = (GList)GetChildAt(11);
			m_tenItemList = (GList)GetChildAt(12);
			// The jump from 12 to 17 skips four children. The count and tip fields read indices 17
			// to 20 in sequence.
			m_oneSelectNum = (GTextField)GetChildAt(17);
			m_TenSelectNum = (GTextField)GetChildAt(18);
			m_tipText = (GTextField)GetChildAt(19);
			m_tipText2 = (GTextField)GetChildAt(20);
		}
	}
}
