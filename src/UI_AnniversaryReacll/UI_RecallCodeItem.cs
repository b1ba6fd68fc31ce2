/*
 * Typed wrapper for RecallCodeItem that binds its state controller, the code text at child 4 and
 * the copy button at child 6.
 */
namespace UI_AnniversaryReacll
{
	public class UI_RecallCodeItem : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_stateCtr;
		public FairyGUI.GTextField m_codeText;
		public FairyGUI.GButton m_copyBtn;
		public const string URL = "ui://1yt4if4jvrm3i";

		public static UI_RecallCodeItem CreateInstance()
		{
			return (UI_RecallCodeItem)FairyGUI.UIPackage.CreateObject("UI_AnniversaryReacll", "RecallCodeItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_stateCtr = GetControllerAt(0);
			m_codeText = (FairyGUI.GTextField)GetChildAt(4);
			m_copyBtn = (FairyGUI.GButton)GetChildAt(6);
		}
	}
}
