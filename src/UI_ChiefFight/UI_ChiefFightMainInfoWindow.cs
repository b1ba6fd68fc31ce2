/*
 * Wraps the main battle info window and, once FairyGUI has built it, stores typed references to
 * two controllers, seven nested custom components, a cooling progress bar, three time texts and
 * four groups.
 */
namespace UI_ChiefFight
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_ChiefFightMainInfoWindow : GComponent
	{
		public Controller m_campCtr;
		public Controller m_leaderCtr;
		public UI_ButtonChiefTitleCommon m_noviceBtn;
		public UI_OutActivityButton m_OutActivityButton;
		public UI_ChiefFightMainPointCom m_mainPointCom;
		public UI_ResShowItem m_resShowItem;
		public UI_CheifFellowCom m_fellowCom;
		public UI_BuffMainInfoCom m_buffMainInfoCom;
		public GProgressBar m_coolingProgressBar;
		public GTextField m_timeText;
		public GGroup m_battleSuccessGroup;
		public GTextField m_battleFailTimeText;
		public GGroup m_battleFailTimeGroup;
		public GTextField m_preCountDownTimeText;
		public GGroup m_preCountDownGroup;
		public GGraph m_tranPostClick;
		public GGroup m_tranTips;
		public UI_ChiefFightMyPointRecordCom m_myPointCom;
		public const string URL = "ui://fw4t9i4jaa0p1s";

		public static UI_ChiefFightMainInfoWindow CreateInstance()
		{
			return (UI_ChiefFightMainInfoWindow)UIPackage.CreateObject("UI_ChiefFight", "ChiefFightMainInfoWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_campCtr = GetControllerAt(0);
			m_leaderCtr = GetControllerAt(1);
			// Children 0 to 5 and 22 are custom classes, and each cast needs
			// UI_ChiefFightBinder.BindAll to have registered that class first, or an
			// InvalidCastException stops construction.
			m_noviceBtn = (UI_ButtonChiefTitleCommon)GetChildAt(0);
			m_OutActivityButton = (UI_OutActivityButton)GetChildAt(1);
			m_mainPointCom = (UI_ChiefFightMainPointCom)GetChildAt(2);
			m_resShowItem = (UI_ResShowItem)GetChildAt(3);
			m_fellowCom = (UI_CheifFellowCom)GetChildAt(4);
			m_buffMainInfoCom = (UI_BuffMainInfoCom)GetChildAt(5);
			// Slots 6, 10, 13, 17 to 19 and 21 have no field, and inserting or removing a child in
			// the package shifts every index after it.
			m_coolingProgressBar = (GProgressBar)GetChildAt(7);
			m_timeText = (GTextField)GetChildAt(8);
			m_battleSuccessGroup = (GGroup)GetChildAt(9);
			m_battleFailTimeText = (GTextField)GetChildAt(11);
			m_battleFailTimeGroup = (GGroup)GetChildAt(12);
			m_preCountDownTimeText = (GTextField)GetChildAt(14);
			m_preCountDownGroup = (GGroup)GetChildAt(15);
			m_tranPostClick = (GGraph)GetChildAt(16);
			m_tranTips = (GGroup)GetChildAt(20);
			m_myPointCom = (UI_ChiefFightMyPointRecordCom)GetChildAt(22);
		}
	}
}
