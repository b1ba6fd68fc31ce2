/*
 * A ranking row built as a GButton. CreateInstance makes it from the UI_BrawlPK package, and
 * ConstructFromXML binds two controllers and six text fields by position once the base has built
 * them.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_BrawlPK
{
	public class UI_BrawIPKRankItem : GButton
	{
		public Controller m_rankingCon;
		public Controller m_noRankText;
		public GTextField m_name;
		public GTextField m_severName;
		public GTextField m_defeatNum;
		public GTextField m_rankText;
		public GTextField m_pointTxt;
		public GTextField m_noRank;
		public const string URL = "ui://e90mvc84tbz7l";

		public static UI_BrawIPKRankItem CreateInstance()
		{
			return (UI_BrawIPKRankItem)UIPackage.CreateObject("UI_BrawlPK", "BrawIPKRankItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_rankingCon = GetControllerAt(0);
			m_noRankText = GetControllerAt(1);
			// Children 0 and 1 get no field. These indices must follow the child order in the
			// layout, or a cast throws or a field binds the wrong text.
			m_name = (GTextField)GetChildAt(2);
			m_severName = (GTextField)GetChildAt(3);
			m_defeatNum = (GTextField)GetChildAt(4);
			m_rankText = (GTextField)GetChildAt(5);
			m_pointTxt = (GTextField)GetChildAt(6);
			m_noRank = (GTextField)GetChildAt(7);
		}
	}
}
