/*
 * GLabel subclass that holds a rank type controller and the report text field at child 0.
 * UI_RankInfoView reaches it through m_report.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Arena
{
	public class UI_ReportText : GLabel
	{
		public Controller m_rankTypeCtrl;
		public GTextField m_report;
		public const string URL = "ui://yov1d7jhs1c1b27";

		public static UI_ReportText CreateInstance()
		{
			return (UI_ReportText)UIPackage.CreateObject("UI_Arena","ReportText");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			m_rankTypeCtrl = GetControllerAt(0);
			m_report = (GTextField)GetChildAt(0);
		}
	}
}
