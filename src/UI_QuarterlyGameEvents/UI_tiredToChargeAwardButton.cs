/*
 * Button-based award entry exposing a controller, an award list, a reward name text and a nested
 * button at child indices 1, 4 and 5.
 */
using UI_Public;

namespace UI_QuarterlyGameEvents
{
	public class UI_tiredToChargeAwardButton : FairyGUI.GButton
	{
		public FairyGUI.Controller m_rankType;
		public FairyGUI.GList m_awardList;
		public FairyGUI.GTextField m_rewardName;
		public FairyGUI.GButton m_btnAtlas;
		public const string URL = "ui://qfwrcxi9tj7u5p";

		public static UI_tiredToChargeAwardButton CreateInstance()
		{
			return (UI_tiredToChargeAwardButton)FairyGUI.UIPackage.CreateObject("UI_QuarterlyGameEvents", "tiredToChargeAwardButton");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_rankType = GetControllerAt(0);
			m_awardList = (FairyGUI.GList)GetChildAt(1);
			m_rewardName = (FairyGUI.GTextField)GetChildAt(4);
			// The nested GButton raises its own click events, separate from those of this button.
			m_btnAtlas = (FairyGUI.GButton)GetChildAt(5);
		}
	}
}
