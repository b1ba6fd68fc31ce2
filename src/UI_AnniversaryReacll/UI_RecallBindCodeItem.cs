/*
 * Typed wrapper for RecallBindCodeItem that binds the code input, the bind-count text, the bind
 * button and a refresh-count text.
 */
namespace UI_AnniversaryReacll
{
	public class UI_RecallBindCodeItem : FairyGUI.GComponent
	{
		public FairyGUI.GTextInput m_inpuCodeText;
		public FairyGUI.GTextField m_bindNumText;
		public FairyGUI.GButton m_bindBtn;
		public FairyGUI.GTextField m_refreshCountText;
		public const string URL = "ui://1yt4if4jvrm3j";

		public static UI_RecallBindCodeItem CreateInstance()
		{
			return (UI_RecallBindCodeItem)FairyGUI.UIPackage.CreateObject("UI_AnniversaryReacll", "RecallBindCodeItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Child 2 must be an input field (GTextInput), not a plain text field, for this cast
			// to succeed.
			m_inpuCodeText = (FairyGUI.GTextInput)GetChildAt(2);
			m_bindNumText = (FairyGUI.GTextField)GetChildAt(3);
			m_bindBtn = (FairyGUI.GButton)GetChildAt(4);
			m_refreshCountText = (FairyGUI.GTextField)GetChildAt(7);
		}
	}
}
