/*
 * Wraps the win reward window. After base construction it binds one controller, a mask graph,
 * close and use buttons, and a reward list.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Arena
{
	public class UI_ArenaRankWinRewardWindow : GComponent
	{
		public Controller m_btnText;
		public GGraph m_mask;
		public GButton m_closeBtn;
		public GButton m_useBtn;
		public GList m_rewardList;
		public const string URL = "ui://yov1d7jhkj8e1t";

		public static UI_ArenaRankWinRewardWindow CreateInstance()
		{
			return (UI_ArenaRankWinRewardWindow)UIPackage.CreateObject("UI_Arena","ArenaRankWinRewardWindow");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			// GetControllerAt uses its own index sequence, which is separate from the child
			// indices used below.
			m_btnText = GetControllerAt(0);
			m_mask = (GGraph)GetChildAt(0);
			m_closeBtn = (GButton)GetChildAt(3);
			m_useBtn = (GButton)GetChildAt(5);
			m_rewardList = (GList)GetChildAt(6);
		}
	}
}
