/*
 * Binds three rich text fields at children 0, 1 and 2, in that order, after base construction. A
 * component with fewer children would make GetChildAt throw.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Login
{
	public class UI_PreviewText : GComponent
	{
		public GRichTextField m_txtPreview_0;
		public GRichTextField m_txtPreview_1;
		public GRichTextField m_txtPreview_2;
		public const string URL = "ui://5ypvdcdq9t183y";

		public static UI_PreviewText CreateInstance()
		{
			return (UI_PreviewText)UIPackage.CreateObject("UI_Login", "PreviewText");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			m_txtPreview_0 = (GRichTextField)GetChildAt(0);
			m_txtPreview_1 = (GRichTextField)GetChildAt(1);
			m_txtPreview_2 = (GRichTextField)GetChildAt(2);
		}
	}
}
