/*
 * Wraps the gift-code page, binding a button and the text input that holds the entered code.
 */
namespace UI_Welfare
{
	public class UI_WelfarePackageCodeView : FairyGUI.GComponent
	{
		public FairyGUI.GButton m_studyButton;
		public FairyGUI.GTextInput m_numText;
		public const string URL = "ui://3in80djysjplc";

		public static UI_WelfarePackageCodeView CreateInstance()
		{
			return (UI_WelfarePackageCodeView)FairyGUI.UIPackage.CreateObject("UI_Welfare", "WelfarePackageCodeView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_studyButton = (FairyGUI.GButton)this.GetChildAt(2);
			// This is a GTextInput, so the player can type into it and callers can read its text.
			this.m_numText = (FairyGUI.GTextInput)this.GetChildAt(4);
		}
	}
}
