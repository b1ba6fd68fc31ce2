/*
 * Gives typed access to the SevenDayActivityView panel. ConstructFromXML runs while FairyGUI
 * builds it. It caches the m_dayCtr controller, day and task lists, a progress bar with its value
 * text, four point buttons, buy and gift-bag buttons and several text fields and a group. The four
 * point buttons are each UI_PointBtn instances, whose own fields are already bound by the time
 * these casts run.
 */
namespace UI_Activitys
{
	public class UI_SevenDayActivityView : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_dayCtr;
		public FairyGUI.GList m_dayList;
		public FairyGUI.GList m_taskList;
		public FairyGUI.GTextField m_progressValue;
		public FairyGUI.GProgressBar m_progressBar;
		public UI_PointBtn m_pointBtn0;
		public UI_PointBtn m_pointBtn1;
		public UI_PointBtn m_pointBtn2;
		public UI_PointBtn m_pointBtn3;
		public FairyGUI.GTextField m_timeContent;
		public FairyGUI.GButton m_buyBtn;
		public FairyGUI.GButton m_giftbagBtn;
		public FairyGUI.GTextField m_preferentialText;
		public FairyGUI.GTextField m_pointValue;
		public FairyGUI.GGroup m_firstBuyTIpsGroup;
		public FairyGUI.GTextField m_buyCount;
		public const string URL = "ui://br60o1wyg2921t";

		public static UI_SevenDayActivityView CreateInstance()
		{
			return (UI_SevenDayActivityView)FairyGUI.UIPackage.CreateObject("UI_Activitys", "SevenDayActivityView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// The base call has created every child before these positional lookups, which is why
			// it comes first.
			m_dayCtr = GetControllerAt(0);
			m_dayList = (FairyGUI.GList)GetChildAt(1);
			m_taskList = (FairyGUI.GList)GetChildAt(2);
			m_progressValue = (FairyGUI.GTextField)GetChildAt(3);
			m_progressBar = (FairyGUI.GProgressBar)GetChildAt(4);
			// m_pointBtn0 to m_pointBtn3 map to children 5 to 8 in order, so reordering them in
			// the editor swaps which field holds which button.
			m_pointBtn0 = (UI_PointBtn)GetChildAt(5);
			m_pointBtn1 = (UI_PointBtn)GetChildAt(6);
			m_pointBtn2 = (UI_PointBtn)GetChildAt(7);
			m_pointBtn3 = (UI_PointBtn)GetChildAt(8);
			m_timeContent = (FairyGUI.GTextField)GetChildAt(10);
			m_buyBtn = (FairyGUI.GButton)GetChildAt(12);
			m_giftbagBtn = (FairyGUI.GButton)GetChildAt(13);
			m_preferentialText = (FairyGUI.GTextField)GetChildAt(15);
			m_pointValue = (FairyGUI.GTextField)GetChildAt(17);
			// m_firstBuyTIpsGroup is a GGroup, which FairyGUI counts as a child, so it takes an
			// index like any other element.
			m_firstBuyTIpsGroup = (FairyGUI.GGroup)GetChildAt(18);
			m_buyCount = (FairyGUI.GTextField)GetChildAt(19);
		}
	}
}
