/*
 * Binds one controller and six text fields of a FairyGUI component. They are resolved by child
 * index once base.ConstructFromXML has created the children, and are null before that.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Family
{
	public class UI_FamilyBossServerDamRankCom : GComponent
	{
		public FairyGUI.Controller m_rankCtr;
		public FairyGUI.GTextField m_rankNum;
		public FairyGUI.GTextField m_nick;
		public FairyGUI.GTextField m_server;
		public FairyGUI.GTextField m_bossLv;
		public FairyGUI.GTextField m_hpText;
		public FairyGUI.GTextField m_timeText;

		public const string URL = "ui://afk6ipzjv8dl4d";

		public static UI_FamilyBossServerDamRankCom CreateInstance()
		{
			return (UI_FamilyBossServerDamRankCom)UIPackage.CreateObject("UI_Family", "FamilyBossServerDamRankCom");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_rankCtr = GetControllerAt(0);
			// Indices 3 to 8 are consecutive, so adding or removing any child before index 3
			// shifts all six lookups.
			m_rankNum = (GTextField)GetChildAt(3);
			m_nick = (GTextField)GetChildAt(4);
			m_server = (GTextField)GetChildAt(5);
			m_bossLv = (GTextField)GetChildAt(6);
			m_hpText = (GTextField)GetChildAt(7);
			m_timeText = (GTextField)GetChildAt(8);
		}
	}
}
