/*
 * Maps the fields of a FairyGUI component to its two controllers and to children looked up by
 * index. Two of those children are the composite views UI_FamilyBossMessageNewView and
 * UI_FamilyBossNowBattleNewView. Both are created during base.ConstructFromXML, so the casts below
 * find them already built.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Family
{
	public class UI_FamilyBossNewView : GComponent
	{
		public FairyGUI.Controller m_tagCon;
		public FairyGUI.Controller m_showTypeCon;
		public FairyGUI.GButton m_tipsButton;
		public FairyGUI.GList m_tagList;
		public UI_FamilyBossMessageNewView m_FamilyBossMessageNewView;
		public FairyGUI.GList m_playerList;
		public FairyGUI.GGroup m_titleNull;
		public FairyGUI.GLabel m_title;
		public FairyGUI.GButton m_goFamilyBattle;
		public UI_FamilyBossNowBattleNewView m_FamilyBossNowBattleNewView;

		public const string URL = "ui://afk6ipzjdgsr72";

		public static UI_FamilyBossNewView CreateInstance()
		{
			return (UI_FamilyBossNewView)UIPackage.CreateObject("UI_Family", "FamilyBossNewView");
		}

		public override void ConstructFromXML(XML xml)
		{
			// Must run first, because it creates the controllers and children that the lookups
			// below read by index.
			base.ConstructFromXML(xml);

			m_tagCon = GetControllerAt(0);
			m_showTypeCon = GetControllerAt(1);
			m_tipsButton = (GButton)GetChildAt(0);
			m_tagList = (GList)GetChildAt(1);
			// The cast needs this child to have been created as the extension class; a plain
			// GComponent at index 5 would throw.
			m_FamilyBossMessageNewView = (UI_FamilyBossMessageNewView)GetChildAt(5);
			m_playerList = (GList)GetChildAt(10);
			m_titleNull = (GGroup)GetChildAt(14);
			m_title = (GLabel)GetChildAt(20);
			m_goFamilyBattle = (GButton)GetChildAt(22);
			m_FamilyBossNowBattleNewView = (UI_FamilyBossNowBattleNewView)GetChildAt(24);
		}
	}
}
