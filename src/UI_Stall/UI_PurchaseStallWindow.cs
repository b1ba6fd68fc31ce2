/*
 * Typed view for the stall package's PurchaseStallWindow. ConstructFromXML runs after the base
 * class builds the component from XML and stores one controller plus twenty-three children. These
 * cover the stall name and list, the quantity controls with their text input, the price and
 * total-price groups, an item description, a buy button, an embedded pet data view and a resource
 * container.
 */
namespace UI_Stall
{
	public class UI_PurchaseStallWindow : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_SetUpAStall;
		public FairyGUI.GButton m_Bg;
		public FairyGUI.GTextField m_stallName;
		public FairyGUI.GList m_stallList;
		public FairyGUI.GTextField m_playerName;
		public FairyGUI.GButton m_alterStallName;
		public FairyGUI.GButton m_addNum;
		public FairyGUI.GTextInput m_itemNum;
		public FairyGUI.GButton m_subNum;
		public FairyGUI.GGroup m_quantity;
		public FairyGUI.GButton m_price;
		public FairyGUI.GGroup m_unitPrice;
		public FairyGUI.GButton m_putAway;
		public FairyGUI.GGroup m_TotalPrice;
		public FairyGUI.GLabel m_itemDec;
		public FairyGUI.GTextField m_name;
		public FairyGUI.GGroup m_1Thing;
		public FairyGUI.GButton m_buyBtn;
		public UI_PetDataTagView m_PetDataTag;
		public FairyGUI.GButton m_previousName;
		public FairyGUI.GButton m_resourceBtn;
		public FairyGUI.GRichTextField m_petName;
		public FairyGUI.GButton m_tipsBtn;
		public FairyGUI.GComponent m_cnt_resource;
		public const string URL = "ui://954w4d4gjdl4k";

		public static UI_PurchaseStallWindow CreateInstance()
		{
			return (UI_PurchaseStallWindow)FairyGUI.UIPackage.CreateObject("UI_Stall", "PurchaseStallWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_SetUpAStall = GetControllerAt(0);
			m_Bg = (FairyGUI.GButton)GetChildAt(0);
			m_stallName = (FairyGUI.GTextField)GetChildAt(2);
			m_stallList = (FairyGUI.GList)GetChildAt(4);
			m_playerName = (FairyGUI.GTextField)GetChildAt(6);
			m_alterStallName = (FairyGUI.GButton)GetChildAt(7);
			m_addNum = (FairyGUI.GButton)GetChildAt(12);
			m_itemNum = (FairyGUI.GTextInput)GetChildAt(14);
			m_subNum = (FairyGUI.GButton)GetChildAt(15);
			// GGroup entries such as this one are children in the same index space as the widgets
			// around them, so each group counts toward every later index.
			m_quantity = (FairyGUI.GGroup)GetChildAt(16);
			m_price = (FairyGUI.GButton)GetChildAt(18);
			m_unitPrice = (FairyGUI.GGroup)GetChildAt(19);
			m_putAway = (FairyGUI.GButton)GetChildAt(21);
			m_TotalPrice = (FairyGUI.GGroup)GetChildAt(22);
			m_itemDec = (FairyGUI.GLabel)GetChildAt(24);
			m_name = (FairyGUI.GTextField)GetChildAt(25);
			m_1Thing = (FairyGUI.GGroup)GetChildAt(26);
			m_buyBtn = (FairyGUI.GButton)GetChildAt(27);
			// UI_PetDataTagView must be registered for its URL by the stall binder before this
			// window is created, or this cast fails.
			m_PetDataTag = (UI_PetDataTagView)GetChildAt(29);
			m_previousName = (FairyGUI.GButton)GetChildAt(31);
			m_resourceBtn = (FairyGUI.GButton)GetChildAt(32);
			m_petName = (FairyGUI.GRichTextField)GetChildAt(33);
			m_tipsBtn = (FairyGUI.GButton)GetChildAt(35);
			m_cnt_resource = (FairyGUI.GComponent)GetChildAt(36);
		}
	}
}
