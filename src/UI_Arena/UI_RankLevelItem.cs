/*
 * Button subclass that stores two controllers, a nested UI_RankLevelSign at child 1 and a score
 * text field at child 5. Children 0 and 2 to 4 are not bound.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Arena
{
	public class UI_RankLevelItem : GButton
	{
		public Controller m_rankLevel;
		public Controller m_levelCtrl;
		public UI_RankLevelSign m_rankIcon;
		public GTextField m_scoreText;
		public const string URL = "ui://yov1d7jhh2xz1b";

		public static UI_RankLevelItem CreateInstance()
		{
			return (UI_RankLevelItem)UIPackage.CreateObject("UI_Arena","RankLevelItem");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			m_rankLevel = GetControllerAt(0);
			m_levelCtrl = GetControllerAt(1);
			m_rankIcon = (UI_RankLevelSign)GetChildAt(1);
			m_scoreText = (GTextField)GetChildAt(5);
		}
	}
}
