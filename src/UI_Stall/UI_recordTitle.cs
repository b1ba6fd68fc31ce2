/*
 * Label subclass for recordTitle that stores the rich text field at child 0 once FairyGUI has
 * constructed the label from package XML.
 */
namespace UI_Stall
{
	public class UI_recordTitle : FairyGUI.GLabel
	{
		public FairyGUI.GRichTextField m_describeText;
		public const string URL = "ui://954w4d4gjdl4d";

		public static UI_recordTitle CreateInstance()
		{
			return (UI_recordTitle)FairyGUI.UIPackage.CreateObject("UI_Stall", "recordTitle");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_describeText = (FairyGUI.GRichTextField)GetChildAt(0);
		}
	}
}
