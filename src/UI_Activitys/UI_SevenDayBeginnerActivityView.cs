/*
 * Gives typed access to the SevenDayBeginnerActivityView panel. Its fields match those of
 * UI_SevenDayActivityView, but the children sit in a different order. ConstructFromXML caches
 * m_dayCtr, the day and task lists, text fields, buy and gift-bag buttons, a group, a progress bar
 * and four UI_PointBtn instances once FairyGUI has built the panel.
 */
namespace UI_Activitys
{
	public class UI_SevenDayBeginnerActivityView : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_dayCtr;
		public FairyGUI.GList m_dayList;
		public FairyGUI.GList m_taskList;
		public FairyGUI.GTextField m_timeContent;
		public FairyGUI.GButton m_buyBtn;
		public FairyGUI.GButton m_giftbagBtn;
		public FairyGUI.GTextField m_preferentialText;
		public FairyGUI.GTextField m_pointValue;
		public FairyGUI.GGroup m_firstBuyTIpsGroup;
		public FairyGUI.GTextField m_buyCount;
		public FairyGUI.GTextField m_progressValue;
		public FairyGUI.GProgressBar m_progressBar;
		public UI_PointBtn m_pointBtn0;
		public UI_PointBtn m_pointBtn1;
		public UI_PointBtn m_pointBtn2;
		public UI_PointBtn m_pointBtn3;
		public const string URL = "ui://br60o1wyr5g5rb85";

		public static UI_SevenDayBeginnerActivityView CreateInstance()
		{
			return (UI_SevenDayBeginnerActivityView)FairyGUI.UIPackage.CreateObject("UI_Activitys", "SevenDayBeginnerActivityView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// As in the other seven-day view, controller 0 is m_dayCtr and children 1 and 2 are
			// the lists; after that the indices differ.
			m_dayCtr = GetControllerAt(0);
			m_dayList = (FairyGUI.GList)GetChildAt(1);
			m_taskList = (FairyGUI.GList)GetChildAt(2);
			m_timeContent = (FairyGUI.GTextField)GetChildAt(4);
			m_buyBtn = (FairyGUI.GButton)GetChildAt(6);
			m_giftbagBtn = (FairyGUI.GButton)GetChildAt(7);
			m_preferentialText = (FairyGUI.GTextField)GetChildAt(9);
			m_pointValue = (FairyGUI.GTextField)GetChildAt(11);
			m_firstBuyTIpsGroup = (FairyGUI.GGroup)GetChildAt(12);
			m_buyCount = (FairyGUI.GTextField)GetChildAt(13);
			// The progress value and progress bar sit at 15 and 16 here, not at 3 and 4 as in
			// UI_SevenDayActivityView, so code moved between the two classes must use each class's
			// fields rather than indices.
			m_progressValue = (FairyGUI.GTextField)GetChildAt(15);
			m_progressBar = (FairyGUI.GProgressBar)GetChildAt(16);
			// The four point buttons are the last children, 17 to 20, in field order.
			m_pointBtn0 = (UI_PointBtn)GetChildAt(17);
			m_pointBtn1 = (UI_PointBtn)GetChildAt(18);
			m_pointBtn2 = (UI_PointBtn)GetChildAt(19);
			m_pointBtn3 = (UI_PointBtn)GetChildAt(20);
		}
	}
}
