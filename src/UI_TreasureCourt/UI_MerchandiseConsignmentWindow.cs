/*
 * Wraps a consignment window from a FairyGUI package and exposes its parts as typed fields, so
 * game code can drive them without searching the child list. CreateInstance asks the package for
 * the component, and the framework then calls ConstructFromXML, which fills each field by position
 * from the controller and child lists. The fields stay null until that call has run. Each index
 * must match the child order in the package, or its cast throws.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_TreasureCourt
{
	public class UI_MerchandiseConsignmentWindow : GComponent
	{
		public Controller m_isItemOrPet;
		public Controller m_goodsStateCon;
		public Controller m_isCanBuy;
		public GGroup m_frame;
		public GButton m_closeButton;
		public GButton m_putAwayButton;
		public GButton m_soldOutButton;
		public GButton m_alterPriceButton;
		public GButton m_anewPutAwayButton;
		public GTextInput m_writePrice;
		public GTextField m_income;
		public GTextField m_spend;
		public GTextField m_publicityText;
		public GTextField m_consign;
		public GRichTextField m_deadline;
		public GRichTextField m_pastDue;
		public GButton m_itemFrame;
		public GTextField m_name;
		public GTextField m_itemLevel;
		public GTextField m_itemType;
		public GLabel m_itemDec;
		public GGroup m_item;
		public UI_PetDataTag m_PetDataTag;
		public GComponent m_petModel;
		public GTextField m_petName;
		public GButton m_examine;
		public GButton m_previousName;
		public GButton m_bindState;
		public GButton m_gradeButton;
		public GButton m_petSafetyLock;
		public GGroup m_pet;
		/// <summary>
		/// Package item URL for this class. A binder passes it to UIObjectFactory so that items at
		/// this URL are built as this type.
		/// </summary>
		public const string URL = "ui://3ufhdtfim4bt1b";

		public static UI_MerchandiseConsignmentWindow CreateInstance()
		{
			// This cast works only after that registration. Without it the package returns a plain
			// component and the cast throws InvalidCastException.
			return (UI_MerchandiseConsignmentWindow)UIPackage.CreateObject("UI_TreasureCourt", "MerchandiseConsignmentWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			// Must run first, because it builds the controllers and children that the lookups
			// below read by index.
			base.ConstructFromXML(xml);

			m_isItemOrPet = GetControllerAt(0);
			m_goodsStateCon = GetControllerAt(1);
			m_isCanBuy = GetControllerAt(2);
			// The indices skip children that have no field here, such as 4, 10 and 11. Those
			// children are reachable only through GetChildAt.
			m_frame = (GGroup)GetChildAt(3);
			m_closeButton = (GButton)GetChildAt(5);
			m_putAwayButton = (GButton)GetChildAt(6);
			m_soldOutButton = (GButton)GetChildAt(7);
			m_alterPriceButton = (GButton)GetChildAt(8);
			m_anewPutAwayButton = (GButton)GetChildAt(9);
			m_writePrice = (GTextInput)GetChildAt(12);
			m_income = (GTextField)GetChildAt(16);
			m_spend = (GTextField)GetChildAt(20);
			m_publicityText = (GTextField)GetChildAt(25);
			m_consign = (GTextField)GetChildAt(29);
			m_deadline = (GRichTextField)GetChildAt(32);
			m_pastDue = (GRichTextField)GetChildAt(35);
			m_itemFrame = (GButton)GetChildAt(39);
			m_name = (GTextField)GetChildAt(40);
			m_itemLevel = (GTextField)GetChildAt(42);
			m_itemType = (GTextField)GetChildAt(44);
			m_itemDec = (GLabel)GetChildAt(45);
			m_item = (GGroup)GetChildAt(46);
			// UI_PetDataTag must be registered as an extension before this window is built, or
			// this child is a plain component and the cast fails.
			m_PetDataTag = (UI_PetDataTag)GetChildAt(47);
			m_petModel = (GComponent)GetChildAt(49);
			m_petName = (GTextField)GetChildAt(51);
			m_examine = (GButton)GetChildAt(52);
			m_previousName = (GButton)GetChildAt(53);
			m_bindState = (GButton)GetChildAt(54);
			m_gradeButton = (GButton)GetChildAt(55);
			m_petSafetyLock = (GButton)GetChildAt(56);
			m_pet = (GGroup)GetChildAt(57);
		}
	}
}
