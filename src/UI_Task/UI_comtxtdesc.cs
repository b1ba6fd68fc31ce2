/*
 * Exposes the comtxtdesc component's first child as a rich text field; UI_Illustrate reaches it
 * through its m_cnt_txtdesc field.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Task
{
	public class UI_comtxtdesc : GComponent
	{
		public GRichTextField m_rtxt_content;
		public const string URL = "ui://fhd67j9dwakvb";

		public static UI_comtxtdesc CreateInstance()
		{
			return (UI_comtxtdesc)UIPackage.CreateObject("UI_Task", "comtxtdesc");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_rtxt_content = (GRichTextField)GetChildAt(0);
		}
	}
}
