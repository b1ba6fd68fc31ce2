/*
 * Button subclass for StoneCoinTimeButton that keeps the image at child 0 in m_bg after the base
 * class builds the button from XML.
 */
namespace UI_Stall
{
	public class UI_StoneCoinTimeButton : FairyGUI.GButton
	{
		public FairyGUI.GImage m_bg;
		public const string URL = "ui://954w4d4gjdl48";

		public static UI_StoneCoinTimeButton CreateInstance()
		{
			return (UI_StoneCoinTimeButton)FairyGUI.UIPackage.CreateObject("UI_Stall", "StoneCoinTimeButton");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_bg = (FairyGUI.GImage)GetChildAt(0);
		}
	}
}
