/*
 * Wraps the auction item details panel. It binds five controllers and nine children, including two
 * rich text fields, a label and a nested UI_GemMessageView.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
	public class UI_itemDetailsView : GComponent
	{
		public Controller m_isShowScore;
		public Controller m_isShowGem;
		public Controller m_isShowGemDetailsCon;
		public Controller m_isShowPecuCon;
		public Controller m_isTreasureCon;
		public GButton m_item;
		public GTextField m_name;
		public GRichTextField m_nowDesc;
		public GTextField m_peculiarityText;
		public GRichTextField m_scoreText;
		public GLabel m_desText;
		public UI_GemMessageView m_gemView;
		public GImage m_bg2;
		public GList m_gemDetailsList;
		public const string URL = "ui://8o8xze5qt54z2f";

		public static UI_itemDetailsView CreateInstance()
		{
			return (UI_itemDetailsView)UIPackage.CreateObject("UI_Auction","itemDetailsView");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			m_isShowScore = GetControllerAt(0);
			m_isShowGem = GetControllerAt(1);
			m_isShowGemDetailsCon = GetControllerAt(2);
			m_isShowPecuCon = GetControllerAt(3);
			m_isTreasureCon = GetControllerAt(4);
			m_item = (GButton)GetChildAt(0);
			m_name = (GTextField)GetChildAt(1);
			// m_nowDesc and m_scoreText are GRichTextField, so their text is parsed as rich text
			// markup. Children 1 and 3 are plain GTextField.
			m_nowDesc = (GRichTextField)GetChildAt(2);
			m_peculiarityText = (GTextField)GetChildAt(3);
			m_scoreText = (GRichTextField)GetChildAt(5);
			m_desText = (GLabel)GetChildAt(8);
			// UI_GemMessageView must be registered before this panel is created, or this cast
			// throws.
			m_gemView = (UI_GemMessageView)GetChildAt(9);
			m_bg2 = (GImage)GetChildAt(10);
			m_gemDetailsList = (GList)GetChildAt(12);
		}
	}
}
