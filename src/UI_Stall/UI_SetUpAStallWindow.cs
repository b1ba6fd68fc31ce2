/*
 * Typed view for SetUpAStallWindow. After base construction it caches five controllers and
 * twenty-nine children. These cover the stall name input, the stall list, a time text field, a tag
 * list, the quantity and price inputs, the put-away buttons, the item, pet and record lists with
 * their groups, a cost list and a resource container.
 */
namespace UI_Stall
{
	public class UI_SetUpAStallWindow : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_SetUpAStall;
		public FairyGUI.Controller m_popUpsCon;
		public FairyGUI.Controller m_isPitch;
		public FairyGUI.Controller m_isPutawayType;
		public FairyGUI.Controller m_isEnabled;
		public FairyGUI.GButton m_Bg;
		public FairyGUI.GButton m_alterStallName;
		public FairyGUI.GTextInput m_stallName;
		public FairyGUI.GButton m_outStall;
		public FairyGUI.GList m_stallList;
		public FairyGUI.GTextField m_time;
		public FairyGUI.GList m_littleTagList;
		public FairyGUI.GButton m_addNum;
		public FairyGUI.GTextInput m_itemNum;
		public FairyGUI.GButton m_subNum;
		public FairyGUI.GGroup m_quantity;
		public FairyGUI.GButton m_priceBtn;
		public FairyGUI.GTextInput m_price;
		public FairyGUI.GLoader m_priceIcon;
		public FairyGUI.GGroup m_unitPrice;
		public FairyGUI.GButton m_putAway;
		public FairyGUI.GButton m_putAwayBtn;
		public FairyGUI.GGroup m_TotalPrice;
		public FairyGUI.GList m_itemList;
		public FairyGUI.GGroup m_1Thing;
		public FairyGUI.GList m_petList;
		public FairyGUI.GGroup m_2pet;
		public FairyGUI.GList m_buyRecordList;
		public FairyGUI.GGroup m_3AccountBook;
		public FairyGUI.GImage m_Triangle;
		public FairyGUI.GList m_stallCostList;
		public FairyGUI.GGroup m_SpreadOut;
		public FairyGUI.GComponent m_cnt_resource;
		public FairyGUI.GButton m_tipsBtn;
		public const string URL = "ui://954w4d4gjdl4c";

		public static UI_SetUpAStallWindow CreateInstance()
		{
			return (UI_SetUpAStallWindow)FairyGUI.UIPackage.CreateObject("UI_Stall", "SetUpAStallWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controllers 0 to 4 are bound in declaration order, so adding or reordering
			// controllers in the editor shifts every field after the change.
			m_SetUpAStall = GetControllerAt(0);
			m_popUpsCon = GetControllerAt(1);
			m_isPitch = GetControllerAt(2);
			m_isPutawayType = GetControllerAt(3);
			m_isEnabled = GetControllerAt(4);
			m_Bg = (FairyGUI.GButton)GetChildAt(0);
			m_alterStallName = (FairyGUI.GButton)GetChildAt(2);
			// Here the stall name is a GTextInput, unlike the GTextField of the same name in the
			// purchase window, so each class's casts must follow its own layout.
			m_stallName = (FairyGUI.GTextInput)GetChildAt(3);
			m_outStall = (FairyGUI.GButton)GetChildAt(6);
			m_stallList = (FairyGUI.GList)GetChildAt(7);
			m_time = (FairyGUI.GTextField)GetChildAt(9);
			m_littleTagList = (FairyGUI.GList)GetChildAt(11);
			m_addNum = (FairyGUI.GButton)GetChildAt(13);
			m_itemNum = (FairyGUI.GTextInput)GetChildAt(15);
			m_subNum = (FairyGUI.GButton)GetChildAt(16);
			m_quantity = (FairyGUI.GGroup)GetChildAt(17);
			m_priceBtn = (FairyGUI.GButton)GetChildAt(20);
			m_price = (FairyGUI.GTextInput)GetChildAt(21);
			m_priceIcon = (FairyGUI.GLoader)GetChildAt(22);
			m_unitPrice = (FairyGUI.GGroup)GetChildAt(23);
			m_putAway = (FairyGUI.GButton)GetChildAt(25);
			m_putAwayBtn = (FairyGUI.GButton)GetChildAt(26);
			m_TotalPrice = (FairyGUI.GGroup)GetChildAt(27);
			// Each list is followed directly by a group at the next index (29/30, 32/33, 35/36),
			// and each group takes up a child slot of its own.
			m_itemList = (FairyGUI.GList)GetChildAt(29);
			m_1Thing = (FairyGUI.GGroup)GetChildAt(30);
			m_petList = (FairyGUI.GList)GetChildAt(32);
			m_2pet = (FairyGUI.GGroup)GetChildAt(33);
			m_buyRecordList = (FairyGUI.GList)GetChildAt(35);
			m_3AccountBook = (FairyGUI.GGroup)GetChildAt(36);
			m_Triangle = (FairyGUI.GImage)GetChildAt(39);
			m_stallCostList = (FairyGUI.GList)GetChildAt(40);
			m_SpreadOut = (FairyGUI.GGroup)GetChildAt(41);
			// Indices 43 and 44 are the highest ones read, so the component needs at least 45
			// children or GetChildAt throws.
			m_cnt_resource = (FairyGUI.GComponent)GetChildAt(43);
			m_tipsBtn = (FairyGUI.GButton)GetChildAt(44);
		}
	}
}
