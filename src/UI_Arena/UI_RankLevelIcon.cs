/*
 * Wraps a rank level icon, storing its controller and a nested UI_RankLevelSign at child 1 once
 * the base has built the component.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Arena
{
	public class UI_RankLevelIcon : GComponent
	{
		public Controller m_LevelIcons;
		public UI_RankLevelSign m_rankIcon;
		public const string URL = "ui://yov1d7jhh2xz1a";

		public static UI_RankLevelIcon CreateInstance()
		{
			return (UI_RankLevelIcon)UIPackage.CreateObject("UI_Arena","RankLevelIcon");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			m_LevelIcons = GetControllerAt(0);
			m_rankIcon = (UI_RankLevelSign)GetChildAt(1);
		}
	}
}
