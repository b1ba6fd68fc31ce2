/*
 * Exposes BgPublicView as a typed button. ConstructFromXML binds one controller and the close
 * button at child 4 after base setup.
 */
using UI_Public;

namespace UI_Public
{
	public class UI_BgPublicView : FairyGUI.GButton
	{
		public FairyGUI.Controller m_posCon;
		public FairyGUI.GButton m_closeButton;
		public const string URL = "ui://h3h6a5f0raxezc";

		public static UI_BgPublicView CreateInstance()
		{
			return (UI_BgPublicView)FairyGUI.UIPackage.CreateObject("UI_Public", "BgPublicView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_posCon = GetControllerAt(0);
			// Children 0 to 3 are left unbound.
			m_closeButton = (FairyGUI.GButton)GetChildAt(4);
		}
	}
}
