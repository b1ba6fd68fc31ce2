/*
 * A button subclass that caches the image at child 0 after base construction. CreateInstance
 * creates it from the UI_Login package.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Login
{
	public class UI_btn_fb_label : GButton
	{
		public GImage m_btn_label;
		public const string URL = "ui://5ypvdcdqgkk45y";

		public static UI_btn_fb_label CreateInstance()
		{
			return (UI_btn_fb_label)UIPackage.CreateObject("UI_Login", "btn_fb_label");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			m_btn_label = (GImage)GetChildAt(0);
		}
	}
}
