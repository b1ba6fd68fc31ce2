/*
 * Exposes warCommuniqueItem as a typed button, created from the UI_QuarterlyGameEvents package
 * rather than UI_Public. After base setup, ConstructFromXML binds controller 0 and three text
 * fields at children 0, 1 and 3.
 */
using UI_Public;

namespace UI_QuarterlyGameEvents
{
	public class UI_warCommuniqueItem : FairyGUI.GButton
	{
		public FairyGUI.Controller m_isWin;
		public FairyGUI.GTextField m_timeText;
		public FairyGUI.GTextField m_battleMes;
		public FairyGUI.GTextField m_result;
		public const string URL = "ui://qfwrcxi9ru6a2f";

		public static UI_warCommuniqueItem CreateInstance()
		{
			return (UI_warCommuniqueItem)FairyGUI.UIPackage.CreateObject("UI_QuarterlyGameEvents", "warCommuniqueItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_isWin = GetControllerAt(0);
			m_timeText = (FairyGUI.GTextField)GetChildAt(0);
			m_battleMes = (FairyGUI.GTextField)GetChildAt(1);
			// Child 2 is not bound.
			m_result = (FairyGUI.GTextField)GetChildAt(3);
		}
	}
}
