/*
 * Binds twenty-three fields of a FairyGUI component, all of them children, to their positions in
 * the child list; no controller is read. CreateInstance creates the component from the UI_Family
 * package, and FairyGUI then calls ConstructFromXML. That method lets the base class build the
 * tree, then casts each child. One child uses the UI_BossDamRankCom extension type, which must be
 * registered for its cast to hold.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Family
{
	public class UI_FamilyBossWindow : GComponent
	{
		public FairyGUI.GButton m_btn_back;
		public FairyGUI.GButton m_mainTitleText;
		public FairyGUI.GComponent m_model;
		public FairyGUI.GButton m_monsterName;
		public FairyGUI.GTextField m_weekBuffDes;
		public FairyGUI.GTextField m_bossType;
		public FairyGUI.GTextField m_bossAttr;
		public FairyGUI.GButton m_buyBuffBtn;
		public FairyGUI.GTextField m_bossLv;
		public FairyGUI.GTextField m_hpText;
		public FairyGUI.GButton m_serverRankBtn;
		public FairyGUI.GButton m_rankRewardBtn;
		public FairyGUI.GProgressBar m_hpBar;
		public FairyGUI.GTextField m_tipsText1;
		public FairyGUI.GButton m_challengeBtn;
		public FairyGUI.GButton m_tipsBtn;
		public FairyGUI.GList m_rewardList;
		public FairyGUI.GTextField m_tipsText2;
		public FairyGUI.GTextField m_tipsText3;
		public FairyGUI.GTextField m_selfRankText;
		public FairyGUI.GList m_damRankList;
		public UI_BossDamRankCom m_myRank;
		public FairyGUI.GTextField m_bossTime;

		public const string URL = "ui://afk6ipzjqyl73j";

		public static UI_FamilyBossWindow CreateInstance()
		{
			return (UI_FamilyBossWindow)UIPackage.CreateObject("UI_Family", "FamilyBossWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_btn_back = (GButton)GetChildAt(1);
			// The cast goes by the element's actual type, not by the field name, so the element at
			// index 2 must be a button.
			m_mainTitleText = (GButton)GetChildAt(2);
			m_model = (GComponent)GetChildAt(3);
			m_monsterName = (GButton)GetChildAt(4);
			m_weekBuffDes = (GTextField)GetChildAt(7);
			m_bossType = (GTextField)GetChildAt(8);
			m_bossAttr = (GTextField)GetChildAt(9);
			m_buyBuffBtn = (GButton)GetChildAt(10);
			m_bossLv = (GTextField)GetChildAt(11);
			m_hpText = (GTextField)GetChildAt(12);
			m_serverRankBtn = (GButton)GetChildAt(13);
			m_rankRewardBtn = (GButton)GetChildAt(14);
			m_hpBar = (GProgressBar)GetChildAt(15);
			m_tipsText1 = (GTextField)GetChildAt(16);
			// Index 18, between the two buttons, is skipped, as are 21, 23, 24 and 27 to 29
			// further on.
			m_challengeBtn = (GButton)GetChildAt(17);
			m_tipsBtn = (GButton)GetChildAt(19);
			m_rewardList = (GList)GetChildAt(20);
			m_tipsText2 = (GTextField)GetChildAt(22);
			m_tipsText3 = (GTextField)GetChildAt(25);
			m_selfRankText = (GTextField)GetChildAt(26);
			m_damRankList = (GList)GetChildAt(30);
			// Throws InvalidCastException if the child at index 31 was created as a plain
			// component rather than as UI_BossDamRankCom.
			m_myRank = (UI_BossDamRankCom)GetChildAt(31);
			m_bossTime = (GTextField)GetChildAt(33);
		}
	}
}
