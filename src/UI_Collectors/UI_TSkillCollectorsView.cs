/*
 * View that exposes a description text, a tips button and an award list at child indices 2 to 4,
 * bound after the base build. Children 0 and 1 are not exposed.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Collectors
{
	public class UI_TSkillCollectorsView : GComponent
	{
		public GTextField m_descriText;
		public GButton m_tipsButton;
		public GList m_awardList;
		public const string URL = "ui://lwk47w1dm5tn1b";

		public static UI_TSkillCollectorsView CreateInstance()
		{
			return (UI_TSkillCollectorsView)UIPackage.CreateObject("UI_Collectors", "TSkillCollectorsView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_descriText = (GTextField)GetChildAt(2);
			m_tipsButton = (GButton)GetChildAt(3);
			m_awardList = (GList)GetChildAt(4);
		}
	}
}
