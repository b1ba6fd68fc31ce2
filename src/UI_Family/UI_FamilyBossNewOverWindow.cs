/*
 * Exposes typed handles to children of the FairyGUI component made by CreateInstance.
 * ConstructFromXML fills them by child index, after the base class has built the tree.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Family
{
	public class UI_FamilyBossNewOverWindow : GComponent
	{
		public FairyGUI.GGraph m_touch;
		public FairyGUI.GList m_playerList;
		public FairyGUI.GButton m_bossHead;
		public FairyGUI.GTextField m_bossName;
		public FairyGUI.GRichTextField m_bossDmage;
		public FairyGUI.GProgressBar m_bossHpBar;
		public FairyGUI.GTextField m_timeText;

		public const string URL = "ui://afk6ipzjdgsr7v";

		public static UI_FamilyBossNewOverWindow CreateInstance()
		{
			return (UI_FamilyBossNewOverWindow)UIPackage.CreateObject("UI_Family", "FamilyBossNewOverWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Indices 1, 2, 4, 5, 8, 9, 12 and 13 are left unbound; moving an element shifts these
			// positions and breaks the casts.
			m_touch = (GGraph)GetChildAt(0);
			m_playerList = (GList)GetChildAt(3);
			m_bossHead = (GButton)GetChildAt(6);
			m_bossName = (GTextField)GetChildAt(7);
			m_bossDmage = (GRichTextField)GetChildAt(10);
			m_bossHpBar = (GProgressBar)GetChildAt(11);
			m_timeText = (GTextField)GetChildAt(14);
		}
	}
}
