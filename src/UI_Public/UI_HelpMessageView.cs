using UI_Public;

namespace UI_Public
{
	/// <summary>
	/// Binds HelpMessageView to typed fields. ConstructFromXML binds the text field at child 1 and
	/// the label at child 2 after base setup, leaving child 0 unbound.
	/// </summary>
	public class UI_HelpMessageView : FairyGUI.GComponent
	{
		public FairyGUI.GTextField m_title;
		public FairyGUI.GLabel m_SlideText;
		public const string URL = "ui://h3h6a5f0pa1v7n";

		public static UI_HelpMessageView CreateInstance()
		{
			return (UI_HelpMessageView)FairyGUI.UIPackage.CreateObject("UI_Public", "HelpMessageView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_title = (FairyGUI.GTextField)GetChildAt(1);
			m_SlideText = (FairyGUI.GLabel)GetChildAt(2);
		}
	}
}
