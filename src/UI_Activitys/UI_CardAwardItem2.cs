/*
 * Typed wrapper for CardAwardItem2, binding two controllers and three children by index for the
 * reward entry.
 */
namespace UI_Activitys
{
	public class UI_CardAwardItem2 : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_isDraw;
		public FairyGUI.Controller m_isVip;
		public FairyGUI.GButton m_drawButton;
		public FairyGUI.GList m_awardList;
		public FairyGUI.GTextField m_dayText;
		public const string URL = "ui://br60o1wygj71r1s";

		public static UI_CardAwardItem2 CreateInstance()
		{
			return (UI_CardAwardItem2)FairyGUI.UIPackage.CreateObject("UI_Activitys", "CardAwardItem2");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_isDraw = GetControllerAt(0);
			m_isVip = GetControllerAt(1);
			// Children 0 to 2 and 4 have no fields. Each cast throws if the child at that index
			// has another type.
			m_drawButton = (FairyGUI.GButton)GetChildAt(3);
			m_awardList = (FairyGUI.GList)GetChildAt(5);
			m_dayText = (FairyGUI.GTextField)GetChildAt(6);
		}
	}
}
