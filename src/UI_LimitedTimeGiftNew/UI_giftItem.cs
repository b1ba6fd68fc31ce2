/*
 * Binds one gift entry of the newer package. It caches the status and red-dot controllers plus
 * text, an image, a nested item list and a click loader, all by index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitedTimeGiftNew
{
	public class UI_giftItem : GComponent
	{
		public Controller m_Ctrl_Status;
		public Controller m_ctrl_red;
		public GTextField m_lockText;
		public GTextField m_UnlockText;
		public GImage m_right;
		public GList m_itemList;
		public GTextField m_name;
		public GImage m_redPoint;
		public GLoader m_BtnClick;
		public const string URL = "ui://5fv0bru6pinp4";

		public static UI_giftItem CreateInstance()
		{
			return (UI_giftItem)UIPackage.CreateObject("UI_LimitedTimeGiftNew", "giftItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			m_Ctrl_Status = GetControllerAt(0);
			m_ctrl_red = GetControllerAt(1);
			// Children 0 to 3, 7, 10 and 11 stay unbound. The clickable part is a loader, not a
			// button.
			m_lockText = (GTextField)GetChildAt(4);
			m_UnlockText = (GTextField)GetChildAt(5);
			m_right = (GImage)GetChildAt(6);
			m_itemList = (GList)GetChildAt(8);
			m_name = (GTextField)GetChildAt(9);
			m_redPoint = (GImage)GetChildAt(12);
			m_BtnClick = (GLoader)GetChildAt(13);
		}
	}
}
