/*
 * Wraps the rank reward window, binding the close button at child 3 and the reward list at child
 * 6. In display order, the button comes before the list.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Arena
{
	public class UI_ArenaRankRewardWindow : GComponent
	{
		public GButton m_closeBtn;
		public GList m_rankRewardList;
		public const string URL = "ui://yov1d7jhevtk1q";

		public static UI_ArenaRankRewardWindow CreateInstance()
		{
			return (UI_ArenaRankRewardWindow)UIPackage.CreateObject("UI_Arena","ArenaRankRewardWindow");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			m_closeBtn = (GButton)GetChildAt(3);
			m_rankRewardList = (GList)GetChildAt(6);
		}
	}
}
