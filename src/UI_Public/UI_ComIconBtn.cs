/*
 * Exposes ComIconBtn as a typed button. ConstructFromXML binds the image at child 1 to m_redDot
 * after base setup.
 */
using UI_Public;

namespace UI_Public
{
	public class UI_ComIconBtn : FairyGUI.GButton
	{
		public FairyGUI.GImage m_redDot;
		public const string URL = "ui://h3h6a5f0kau1baj";

		public static UI_ComIconBtn CreateInstance()
		{
			return (UI_ComIconBtn)FairyGUI.UIPackage.CreateObject("UI_Public", "ComIconBtn");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_redDot = (FairyGUI.GImage)GetChildAt(1);
		}
	}
}
