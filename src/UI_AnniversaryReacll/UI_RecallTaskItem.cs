/*
 * Typed wrapper for one RecallTaskItem entry, binding a type controller, a buy button, task and
 * count texts, a progress bar and a cost text.
 */
namespace UI_AnniversaryReacll
{
	public class UI_RecallTaskItem : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_typeCtr;
		public FairyGUI.GButton m_buyBtn;
		public FairyGUI.GTextField m_taskText;
		public FairyGUI.GTextField m_refreshCountText;
		public FairyGUI.GProgressBar m_processBar;
		public FairyGUI.GRichTextField m_costText;
		public const string URL = "ui://1yt4if4jvrm3k";

		public static UI_RecallTaskItem CreateInstance()
		{
			return (UI_RecallTaskItem)FairyGUI.UIPackage.CreateObject("UI_AnniversaryReacll", "RecallTaskItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_typeCtr = GetControllerAt(0);
			m_buyBtn = (FairyGUI.GButton)GetChildAt(1);
			m_taskText = (FairyGUI.GTextField)GetChildAt(3);
			m_refreshCountText = (FairyGUI.GTextField)GetChildAt(4);
			m_processBar = (FairyGUI.GProgressBar)GetChildAt(5);
			// The cost is a GRichTextField, so this child must be a rich text field in the
			// package. A plain text field fails the cast.
			m_costText = (FairyGUI.GRichTextField)GetChildAt(7);
		}
	}
}
