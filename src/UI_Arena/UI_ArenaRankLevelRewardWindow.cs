/*
 * Wraps the rank level reward window and keeps only its reward list and close button, which are
 * children 3 and 4. The earlier children are not bound.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Arena
{
	public class UI_ArenaRankLevelRewardWindow : GComponent
	{
		public GList m_rewardList;
		public GButton m_closeBtn;
		public const string URL = "ui://yov1d7jhh2xz17";

		public static UI_ArenaRankLevelRewardWindow CreateInstance()
		{
			return (UI_ArenaRankLevelRewardWindow)UIPackage.CreateObject("UI_Arena","ArenaRankLevelRewardWindow");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			m_rewardList = (GList)GetChildAt(3);
			m_closeBtn = (GButton)GetChildAt(4);
		}
	}
}
