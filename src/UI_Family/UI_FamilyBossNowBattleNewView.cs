/*
 * Holds typed references into a FairyGUI component that has two controllers plus lists, buttons,
 * text fields and a progress bar. CreateInstance builds it from the UI_Family package.
 * ConstructFromXML fills each field by child index once the base class has created the tree; until
 * then every field is null.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Family
{
	public class UI_FamilyBossNowBattleNewView : GComponent
	{
		public FairyGUI.Controller m_stageCon;
		public FairyGUI.Controller m_isKill;
		public FairyGUI.GList m_dmageList;
		public FairyGUI.GButton m_bossHead;
		public FairyGUI.GProgressBar m_BossHp;
		public FairyGUI.GButton m_goBoss;
		public FairyGUI.GTextField m_bossName;
		public FairyGUI.GList m_awardList;
		public FairyGUI.GTextField m_escapeTime;
		public FairyGUI.GList m_bossBoxList;
		public UI_bossAuctionButton m_awardAllot;
		public FairyGUI.GTextField m_awardTitle;
		public FairyGUI.GTextField m_level;
		public UI_bossAuctionButton1 m_startAllot;
		public FairyGUI.GTextField m_summonTime;

		public const string URL = "ui://afk6ipzjdgsr7u";

		public static UI_FamilyBossNowBattleNewView CreateInstance()
		{
			return (UI_FamilyBossNowBattleNewView)UIPackage.CreateObject("UI_Family", "FamilyBossNowBattleNewView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controllers are read in their own index order, independent of the child indices used
			// below.
			m_stageCon = GetControllerAt(0);
			m_isKill = GetControllerAt(1);
			m_dmageList = (GList)GetChildAt(1);
			m_bossHead = (GButton)GetChildAt(6);
			m_BossHp = (GProgressBar)GetChildAt(7);
			m_goBoss = (GButton)GetChildAt(8);
			m_bossName = (GTextField)GetChildAt(9);
			m_awardList = (GList)GetChildAt(10);
			m_escapeTime = (GTextField)GetChildAt(11);
			m_bossBoxList = (GList)GetChildAt(12);
			// Two different button classes sit at indices 13 and 18; if their positions were
			// swapped, both casts would throw.
			m_awardAllot = (UI_bossAuctionButton)GetChildAt(13);
			m_awardTitle = (GTextField)GetChildAt(14);
			m_level = (GTextField)GetChildAt(16);
			m_startAllot = (UI_bossAuctionButton1)GetChildAt(18);
			m_summonTime = (GTextField)GetChildAt(19);
		}
	}
}
