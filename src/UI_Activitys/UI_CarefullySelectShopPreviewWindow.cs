/*
 * Typed wrapper for CarefullySelectShopPreviewWindow that binds its close and look buttons.
 */
namespace UI_Activitys
{
	public class UI_CarefullySelectShopPreviewWindow : FairyGUI.GComponent
	{
		public FairyGUI.GButton m_closeBtn;
		public FairyGUI.GButton m_lookBtn;
		public const string URL = "ui://br60o1wyug4frbb1";

		public static UI_CarefullySelectShopPreviewWindow CreateInstance()
		{
			return (UI_CarefullySelectShopPreviewWindow)FairyGUI.UIPackage.CreateObject("UI_Activitys", "CarefullySelectShopPreviewWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// The buttons are found at child indices 2 and 3. Children 0 and 1 have no fields.
			m_closeBtn = (FairyGUI.GButton)GetChildAt(2);
			m_lookBtn = (FairyGUI.GButton)GetChildAt(3);
		}
	}
}
