/*
 * Button wrapper whose only cached part is a background image at child 0. Unlike in
 * UI_ResourceButton, this background is a GImage, not a GLoader.
 */
namespace UI_Public
{
	public class UI_ResourceButton1 : FairyGUI.GButton
	{
		public FairyGUI.GImage m_bg;
		public const string URL = "ui://h3h6a5f0asuybnz";

		public static UI_ResourceButton1 CreateInstance()
		{
			return (UI_ResourceButton1)FairyGUI.UIPackage.CreateObject("UI_Public", "ResourceButton1");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_bg = (FairyGUI.GImage)GetChildAt(0);
		}
	}
}
