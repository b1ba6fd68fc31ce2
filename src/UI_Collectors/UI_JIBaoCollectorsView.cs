/*
 * Activity view that binds an activity-type controller, a 3D loader, a separate click loader, a
 * model component, two award lists, description and time texts, a tips button and a UI_getButton.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Collectors
{
	public class UI_JIBaoCollectorsView : GComponent
	{
		public Controller m_activityType;
		public GLoader3D m_jibaoSpine;
		public GLoader m_jibaoClick;
		public GComponent m_model;
		public GList m_awardList;
		public GTextField m_descriText;
		public GButton m_tipsButton;
		public GTextField m_timeTips;
		public GList m_grandPrizeList;
		public UI_getButton m_getButton;
		public const string URL = "ui://lwk47w1dxotfy";

		public static UI_JIBaoCollectorsView CreateInstance()
		{
			return (UI_JIBaoCollectorsView)UIPackage.CreateObject("UI_Collectors", "JIBaoCollectorsView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_activityType = GetControllerAt(0);
			// GLoader3D is FairyGUI's loader for 3D or skeletal content; index 1 is cast directly
			// and throws if the children are reordered.
			m_jibaoSpine = (GLoader3D)GetChildAt(1);
			m_jibaoClick = (GLoader)GetChildAt(2);
			m_model = (GComponent)GetChildAt(3);
			m_awardList = (GList)GetChildAt(9);
			m_descriText = (GTextField)GetChildAt(11);
			m_tipsButton = (GButton)GetChildAt(12);
			m_timeTips = (GTextField)GetChildAt(14);
			m_grandPrizeList = (GList)GetChildAt(16);
			// Only the listed indices are exposed, leaving children 0, 4 to 8, 10, 13 and 15
			// unbound.
			m_getButton = (UI_getButton)GetChildAt(17);
		}
	}
}
