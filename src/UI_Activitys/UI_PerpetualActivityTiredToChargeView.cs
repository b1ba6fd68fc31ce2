/*
 * Binds the PerpetualActivityTiredToChargeView panel, caching four buttons, an award list and a
 * reset-time text once FairyGUI has built it.
 */
namespace UI_Activitys
{
	public class UI_PerpetualActivityTiredToChargeView : FairyGUI.GComponent
	{
		public FairyGUI.GButton m_oneKeyButton;
		public FairyGUI.GList m_awardList;
		public FairyGUI.GTextField m_resetTime;
		public FairyGUI.GButton m_rechargeButton;
		public FairyGUI.GButton m_tips;
		public const string URL = "ui://br60o1wyoi3gb6u";

		public static UI_PerpetualActivityTiredToChargeView CreateInstance()
		{
			return (UI_PerpetualActivityTiredToChargeView)FairyGUI.UIPackage.CreateObject("UI_Activitys", "PerpetualActivityTiredToChargeView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Child 0 and child 3 have no field. Each other index must match the editor order and
			// type.
			m_oneKeyButton = (FairyGUI.GButton)GetChildAt(1);
			m_awardList = (FairyGUI.GList)GetChildAt(2);
			m_resetTime = (FairyGUI.GTextField)GetChildAt(4);
			m_rechargeButton = (FairyGUI.GButton)GetChildAt(5);
			m_tips = (FairyGUI.GButton)GetChildAt(6);
		}
	}
}
