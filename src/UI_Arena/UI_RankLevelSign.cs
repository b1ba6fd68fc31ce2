/*
 * Button subclass nested in five other Arena components. It stores its controller and the loader
 * at child 0, which those components reach through their UI_RankLevelSign fields.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Arena
{
	public class UI_RankLevelSign : GButton
	{
		public Controller m_ranklevel;
		public GLoader m_rankIcon;
		public const string URL = "ui://yov1d7jhh2xzn";

		public static UI_RankLevelSign CreateInstance()
		{
			return (UI_RankLevelSign)UIPackage.CreateObject("UI_Arena","RankLevelSign");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			m_ranklevel = GetControllerAt(0);
			m_rankIcon = (GLoader)GetChildAt(0);
		}
	}
}
