/*
 * Typed wrapper for CollectShopActivityView, binding a controller, the background loader and two
 * buttons.
 */
namespace UI_Activitys
{
	public class UI_CollectShopActivityView : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_bgType;
		public FairyGUI.GLoader m_bg;
		public FairyGUI.GButton m_closeBtn;
		public FairyGUI.GButton m_lookBtn;
		public const string URL = "ui://br60o1wyj2l339";

		public static UI_CollectShopActivityView CreateInstance()
		{
			return (UI_CollectShopActivityView)FairyGUI.UIPackage.CreateObject("UI_Activitys", "CollectShopActivityView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_bgType = GetControllerAt(0);
			m_bg = (FairyGUI.GLoader)GetChildAt(0);
			// The buttons are children 30 and 31. The children between the loader and these
			// buttons have no fields, so inserting one in the package shifts both indices.
			m_closeBtn = (FairyGUI.GButton)GetChildAt(30);
			m_lookBtn = (FairyGUI.GButton)GetChildAt(31);
		}
	}
}
