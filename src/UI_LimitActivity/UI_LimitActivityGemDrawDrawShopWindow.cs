/*
 * Binds a window layout of buttons, a count input, loaders, text fields and two lists to typed
 * fields by their child index, plus two controllers at positions 0 and 1. CreateInstance returns
 * this class only once BindAll has registered URL. The fields are null until ConstructFromXML has
 * run after the base class builds the children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
	public class UI_LimitActivityGemDrawDrawShopWindow : GComponent
	{
		public Controller m_isShowAstrict;
		public Controller m_isOpen;
		public GButton m_closeButton;
		public GButton m_item;
		public GTextField m_itemName;
		public GTextField m_itemDescText;
		public GTextField m_attriText;
		public GTextField m_surplusCount;
		public GButton m_openButton;
		public GButton m_addBtn;
		public GButton m_delBtn;
		public GTextInput m_count;
		public GLoader m_icon1;
		public GLoader m_icon2;
		public GTextField m_price;
		public GTextField m_ownCount;
		public GList m_ownItemList;
		public GList m_shopList;
		public const string URL = "ui://icm5cc7st19rrbch";

		public static UI_LimitActivityGemDrawDrawShopWindow CreateInstance()
		{
			return (UI_LimitActivityGemDrawDrawShopWindow)UIPackage.CreateObject("UI_LimitActivity", "LimitActivityGemDrawDrawShopWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_isShowAstrict = GetControllerAt(0);
			m_isOpen = GetControllerAt(1);
			m_closeButton = (GButton)GetChildAt(2);
			m_item = (GButton)GetChildAt(5);
			m_itemName = (GTextField)GetChildAt(6);
			m_itemDescText = (GTextField)GetChildAt(7);
			m_attriText = (GTextField)GetChildAt(9);
			m_surplusCount = (GTextField)GetChildAt(10);
			m_openButton = (GButton)GetChildAt(12);
			m_addBtn = (GButton)GetChildAt(13);
			m_delBtn = (GButton)GetChildAt(14);
			// The count is an editable text input, not a plain text field. Its text can be typed
			// directly, as well as changed through the add and delete buttons fetched just above.
			m_count = (GTextInput)GetChildAt(16);
			m_icon1 = (GLoader)GetChildAt(22);
			m_icon2 = (GLoader)GetChildAt(23);
			m_price = (GTextField)GetChildAt(24);
			m_ownCount = (GTextField)GetChildAt(25);
			m_ownItemList = (GList)GetChildAt(26);
			// The two lists are the last named children, at indices 26 and 29, with unnamed
			// children between them.
			m_shopList = (GList)GetChildAt(29);
		}
	}
}
