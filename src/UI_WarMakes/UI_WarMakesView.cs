/*
 * Binds a WarMakes panel's two controllers, pay texts, award and stage lists, buttons and time and
 * progress texts to fields by child index after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_WarMakes
{
	public class UI_WarMakesView : GComponent
	{
		public Controller m_isFreeOfCharge;
		public Controller m_isShowTime;
		public GTextField m_payNumText;
		public GTextField m_payNumText1;
		public GList m_awardList;
		public GButton m_payButton;
		public GButton m_oneKeyGetBtn;
		public GTextField m_txt_time;
		public GList m_stageList;
		public GTextField m_processText;
		public const string URL = "ui://ymabrzrjqalj0";

		public static UI_WarMakesView CreateInstance()
		{
			return (UI_WarMakesView)UIPackage.CreateObject("UI_WarMakes", "WarMakesView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_isFreeOfCharge = GetControllerAt(0);
			m_isShowTime = GetControllerAt(1);
			// Children 0 to 2 are not bound. The two pay texts are adjacent children 3 and 4.
			m_payNumText = (GTextField)GetChildAt(3);
			m_payNumText1 = (GTextField)GetChildAt(4);
			m_awardList = (GList)GetChildAt(6);
			// Children 7 to 10 are skipped. After 11 and 12 come the time text at 14, the stage
			// list at 15 and the progress text at 17.
			m_payButton = (GButton)GetChildAt(11);
			m_oneKeyGetBtn = (GButton)GetChildAt(12);
			m_txt_time = (GTextField)GetChildAt(14);
			m_stageList = (GList)GetChildAt(15);
			m_processText = (GTextField)GetChildAt(17);
		}
	}
}
