/*
 * Button subclass that keeps its controller and the GImage at child 2 in fields, so callers can
 * reach that image directly without a lookup.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Arena
{
	public class UI_RewardButton : GButton
	{
		public Controller m_RewardButton;
		public GImage m_redpoint;
		public const string URL = "ui://yov1d7jhh2xz14";

		public static UI_RewardButton CreateInstance()
		{
			return (UI_RewardButton)UIPackage.CreateObject("UI_Arena","RewardButton");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			m_RewardButton = GetControllerAt(0);
			m_redpoint = (GImage)GetChildAt(2);
		}
	}
}
