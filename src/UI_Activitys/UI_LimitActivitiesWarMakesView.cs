/*
 * Binds the LimitActivitiesWarMakesView panel. ConstructFromXML, run by FairyGUI during creation,
 * caches its m_isShowTime controller and five children by position.
 */
namespace UI_Activitys
{
	public class UI_LimitActivitiesWarMakesView : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_isShowTime;
		public FairyGUI.GTextField m_payNumText;
		public FairyGUI.GList m_awardList;
		public FairyGUI.GButton m_payButton;
		public FairyGUI.GButton m_oneKeyGetBtn;
		public FairyGUI.GTextField m_txt_time;
		public const string URL = "ui://br60o1wygj71rb7c";

		public static UI_LimitActivitiesWarMakesView CreateInstance()
		{
			return (UI_LimitActivitiesWarMakesView)FairyGUI.UIPackage.CreateObject("UI_Activitys", "LimitActivitiesWarMakesView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Only children 3, 6, 10, 11 and 13 are bound. The rest are skipped, so each index
			// must match the editor's current child order.
			m_isShowTime = GetControllerAt(0);
			m_payNumText = (FairyGUI.GTextField)GetChildAt(3);
			m_awardList = (FairyGUI.GList)GetChildAt(6);
			m_payButton = (FairyGUI.GButton)GetChildAt(10);
			m_oneKeyGetBtn = (FairyGUI.GButton)GetChildAt(11);
			m_txt_time = (FairyGUI.GTextField)GetChildAt(13);
		}
	}
}
