/*
 * Binds the UI_Family package's FamilyQualificationBiddingWindow component: a frame image, close,
 * bid, add, subtract and description buttons, a price input, price and count texts and a family
 * list. No controllers are bound.
 */
using FairyGUI;
namespace UI_Family
{
	public class UI_FamilyQualificationBiddingWindow : GComponent
	{
		public GImage m_frame0;
		public GButton m_closeButton;
		public GButton m_bindButton;
		public GTextInput m_addPrice;
		public GButton m_addButton;
		public GTextField m_allPrice;
		public GTextField m_floorPrice;
		public GButton m_subButton;
		public GTextField m_familyNum;
		public GTextField m_firstPrice;
		public GButton m_descriptionButton;
		public GList m_familyList;
		public const string URL = "ui://afk6ipzjohiq2q";

		public static UI_FamilyQualificationBiddingWindow CreateInstance()
		{
			return (UI_FamilyQualificationBiddingWindow)UIPackage.CreateObject("UI_Family", "FamilyQualificationBiddingWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 0, 1 and 3 are not bound. The first bound child is the frame image at index
			// 2.
			m_frame0 = (GImage)GetChildAt(2);
			m_closeButton = (GButton)GetChildAt(4);
			m_bindButton = (GButton)GetChildAt(5);
			// m_addPrice is a GTextInput, the only editable field here. Its text property is a
			// string, so any numeric price read from it needs parsing, and the input can be empty
			// or non-numeric.
			m_addPrice = (GTextInput)GetChildAt(8);
			m_addButton = (GButton)GetChildAt(9);
			m_allPrice = (GTextField)GetChildAt(12);
			m_floorPrice = (GTextField)GetChildAt(15);
			m_subButton = (GButton)GetChildAt(16);
			m_familyNum = (GTextField)GetChildAt(20);
			m_firstPrice = (GTextField)GetChildAt(21);
			m_descriptionButton = (GButton)GetChildAt(22);
			m_familyList = (GList)GetChildAt(25);
		}
	}
}
