/*
 * Typed wrapper for the NoticeConfirmWindow component. The override first lets the base build the
 * children from XML, then caches three controllers and the frame, title, button, selected-button
 * and item children by position, so callers can reach them without searching by name.
 */
namespace UI_Public
{
	public class UI_NoticeConfirmWindow : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_isShowSelected;
		public FairyGUI.Controller m_btnCtr;
		public FairyGUI.Controller m_itemTips;
		public UI_PublicPopFrame m_bg;
		public FairyGUI.GRichTextField m_title;
		public FairyGUI.GRichTextField m_title1;
		public UI_generalButton2 m_suresoleButton;
		public UI_generalButton2 m_cancelButton;
		public UI_generalButton2 m_sureButton;
		public UI_SelectedButton m_selectedButton;
		public UI_SelectedButton m_selectedsoloButton;
		public UI_ItemPublicFrame m_item;
		public const string URL = "ui://h3h6a5f0rpj4i7";

		public static UI_NoticeConfirmWindow CreateInstance()
		{
			// If BindAll has not mapped this item's URL to this class, CreateObject builds a base
			// component and this cast throws InvalidCastException.
			return (UI_NoticeConfirmWindow)FairyGUI.UIPackage.CreateObject("UI_Public", "NoticeConfirmWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_isShowSelected = GetControllerAt(0);
			m_btnCtr = GetControllerAt(1);
			m_itemTips = GetControllerAt(2);
			// Children 0, 2, 8, 10, 11, 13 and 14 are skipped. Each cast to a UI_Public type also
			// needs that type registered first.
			m_bg = (UI_PublicPopFrame)GetChildAt(1);
			m_title = (FairyGUI.GRichTextField)GetChildAt(3);
			m_title1 = (FairyGUI.GRichTextField)GetChildAt(4);
			m_suresoleButton = (UI_generalButton2)GetChildAt(5);
			m_cancelButton = (UI_generalButton2)GetChildAt(6);
			m_sureButton = (UI_generalButton2)GetChildAt(7);
			m_selectedButton = (UI_SelectedButton)GetChildAt(9);
			m_selectedsoloButton = (UI_SelectedButton)GetChildAt(12);
			m_item = (UI_ItemPublicFrame)GetChildAt(15);
		}
	}
}
