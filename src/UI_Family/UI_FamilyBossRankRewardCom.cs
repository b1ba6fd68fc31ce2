/*
 * Binds one controller and two children of a small FairyGUI component, filled by index in
 * ConstructFromXML after the base class builds it.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Family
{
	public class UI_FamilyBossRankRewardCom : GComponent
	{
		public FairyGUI.Controller m_rankCtr;
		public FairyGUI.GTextField m_rankNum;
		public FairyGUI.GList m_rewardList;

		public const string URL = "ui://afk6ipzjv8dl4a";

		public static UI_FamilyBossRankRewardCom CreateInstance()
		{
			return (UI_FamilyBossRankRewardCom)UIPackage.CreateObject("UI_Family", "FamilyBossRankRewardCom");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_rankCtr = GetControllerAt(0);
			// Children 0 to 2 are not bound to fields.
			m_rankNum = (GTextField)GetChildAt(3);
			m_rewardList = (GList)GetChildAt(4);
		}
	}
}
