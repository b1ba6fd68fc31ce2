/*
 * Binds named fields to the controllers and children that FairyGUI builds for this component from
 * package data. CreateInstance asks UIPackage for the component, and FairyGUI then calls
 * ConstructFromXML. That method lets the base class build the display tree, then looks each member
 * up by position. Two parallel sets of fields, suffixed 1 and 2, point at separate children of the
 * same tree. Every field stays null until ConstructFromXML has run.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Family
{
	public class UI_FamilyBossMessageNewView : GComponent
	{
		public FairyGUI.Controller m_islastTimeBoss;
		public FairyGUI.Controller m_isConvertibleCon;
		public FairyGUI.Controller m_isLevelMaxCon;
		public UI_bossHistoryItem m_bossMessage1;
		public FairyGUI.GTextField m_name1;
		public FairyGUI.GTextField m_desc1;
		public FairyGUI.GTextField m_level1;
		public FairyGUI.GComponent m_mod1;
		public UI_bossHistoryItem m_bossMessage2;
		public FairyGUI.GTextField m_name2;
		public FairyGUI.GTextField m_desc2;
		public FairyGUI.GComponent m_mod2;
		public FairyGUI.GTextField m_level2;
		public FairyGUI.GTextField m_bossTitle;
		public UI_bossAuctionButton m_summonButton;
		public FairyGUI.GTextField m_summonTime;

		public const string URL = "ui://afk6ipzjdgsr7k";

		public static UI_FamilyBossMessageNewView CreateInstance()
		{
			// The cast succeeds only when the UI_Family package is loaded and this class is
			// registered as the extension for that component; otherwise the object returned is not
			// of this type.
			return (UI_FamilyBossMessageNewView)UIPackage.CreateObject("UI_Family", "FamilyBossMessageNewView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller indices are counted separately from child indices, so controller 0 and
			// child 0 are unrelated.
			m_islastTimeBoss = GetControllerAt(0);
			m_isConvertibleCon = GetControllerAt(1);
			m_isLevelMaxCon = GetControllerAt(2);
			// Child indices such as 0 to 7, 9 and 12 have no field. A cast throws
			// InvalidCastException if the child at an index is of another type, so reordering
			// elements means updating these numbers.
			m_bossMessage1 = (UI_bossHistoryItem)GetChildAt(8);
			m_name1 = (GTextField)GetChildAt(10);
			m_desc1 = (GTextField)GetChildAt(11);
			m_level1 = (GTextField)GetChildAt(13);
			m_mod1 = (GComponent)GetChildAt(14);
			m_bossMessage2 = (UI_bossHistoryItem)GetChildAt(16);
			m_name2 = (GTextField)GetChildAt(19);
			m_desc2 = (GTextField)GetChildAt(20);
			m_mod2 = (GComponent)GetChildAt(21);
			m_level2 = (GTextField)GetChildAt(23);
			m_bossTitle = (GTextField)GetChildAt(25);
			m_summonButton = (UI_bossAuctionButton)GetChildAt(30);
			m_summonTime = (GTextField)GetChildAt(31);
		}
	}
}
