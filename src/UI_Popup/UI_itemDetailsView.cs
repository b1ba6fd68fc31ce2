/*
 * Typed view of the UI_Popup itemDetailsView component: three controllers, an item button with
 * name and description texts, a score text, a show item, a progress bar with a list, and four
 * UI_AddButton children. ConstructFromXML runs the base build first and then binds everything by
 * index, so the fields stay null until construction finishes.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Popup
{
	public class UI_itemDetailsView : GComponent
	{
		public Controller m_isShowScore;
		public Controller m_isShowPecuCon;
		public Controller m_isTreasureCon;
		public GImage m_bg1;
		public GButton m_item;
		public GTextField m_name;
		public GRichTextField m_nowDesc;
		public GTextField m_peculiarityText;
		public GRichTextField m_scoreText;
		public GComponent m_itemDetailsShowItem;
		public GProgressBar m_trainPro;
		public GList m_trainQualityItemList;
		public UI_AddButton m_AddBtn1;
		public UI_AddButton m_AddBtn2;
		public UI_AddButton m_AddBtn3;
		public UI_AddButton m_AddBtn4;

		public const string URL = "ui://ipdp1w81qqel70";

		public static UI_itemDetailsView CreateInstance()
		{
			return (UI_itemDetailsView)UIPackage.CreateObject("UI_Popup", "itemDetailsView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_isShowScore = GetControllerAt(0);
			m_isShowPecuCon = GetControllerAt(1);
			m_isTreasureCon = GetControllerAt(2);
			m_bg1 = (GImage)GetChildAt(0);
			m_item = (GButton)GetChildAt(1);
			m_name = (GTextField)GetChildAt(2);
			m_nowDesc = (GRichTextField)GetChildAt(3);
			m_peculiarityText = (GTextField)GetChildAt(4);
			// Index 5 is skipped, as are 7, 8, 10, 13 and 14 further down.
			m_scoreText = (GRichTextField)GetChildAt(6);
			m_itemDetailsShowItem = (GComponent)GetChildAt(9);
			// The GProgressBar cast requires child 11 to be built as a progress bar in the
			// package.
			m_trainPro = (GProgressBar)GetChildAt(11);
			m_trainQualityItemList = (GList)GetChildAt(12);
			// The four UI_AddButton children are consecutive, 15 to 18, and each cast needs
			// UI_AddButton registered as the extension for its package item.
			m_AddBtn1 = (UI_AddButton)GetChildAt(15);
			m_AddBtn2 = (UI_AddButton)GetChildAt(16);
			m_AddBtn3 = (UI_AddButton)GetChildAt(17);
			m_AddBtn4 = (UI_AddButton)GetChildAt(18);
		}
	}
}
