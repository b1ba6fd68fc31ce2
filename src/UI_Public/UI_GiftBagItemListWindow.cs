using UI_Public;

namespace UI_Public
{
	/// <summary>
	/// Binds GiftBagItemListWindow to typed fields. After base setup, ConstructFromXML binds
	/// controller 0, the GList at child 4 and the close button at child 5, leaving children 0 to 3
	/// unbound.
	/// </summary>
	public class UI_GiftBagItemListWindow : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_isShowTipsCon;
		public FairyGUI.GList m_itemList;
		public FairyGUI.GButton m_closeButton;
		public const string URL = "ui://h3h6a5f0emav1iv";

		public static UI_GiftBagItemListWindow CreateInstance()
		{
			return (UI_GiftBagItemListWindow)FairyGUI.UIPackage.CreateObject("UI_Public", "GiftBagItemListWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_isShowTipsCon = GetControllerAt(0);
			m_itemList = (FairyGUI.GList)GetChildAt(4);
			m_closeButton = (FairyGUI.GButton)GetChildAt(5);
		}
	}
}
