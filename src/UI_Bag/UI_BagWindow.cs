/*
 * Binds BagWindow: ConstructFromXML takes one controller and eight children by index into fields.
 * Most are typed as plain GComponent panels, and the background is typed as
 * UI_Public.UI_BgPublicView. CreateInstance builds it from the UI_Bag package and casts the result
 * to this class.
 */
namespace UI_Bag
{
    /// <summary>
    /// Binding of the BagWindow component of UI_Bag.
    /// </summary>
    public class UI_BagWindow : FairyGUI.GComponent
    {
        public FairyGUI.GComponent m_ItemPageWorldView;
        public FairyGUI.GComponent m_bagPanel;
        public FairyGUI.GComponent m_cnt_resource;
        public FairyGUI.GComponent m_composePanel;
        public UI_Public.UI_BgPublicView m_mainPanel;
        public FairyGUI.GList m_pageBtnList;
        public FairyGUI.Controller m_pageCtrl;
        public FairyGUI.GComponent m_spiritPanel;
        public FairyGUI.GButton m_tipsBtn;
        public const string URL = "ui://5iorjarhn399n";

        public static UI_BagWindow CreateInstance()
        {
            return (UI_BagWindow)FairyGUI.UIPackage.CreateObject("UI_Bag", "BagWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_pageCtrl = GetControllerAt(0);
            // Children are indexed 0 to 7 in package order. Inserting or reordering a child in the
            // package shifts every later index and breaks these casts or assignments.
            m_ItemPageWorldView = (FairyGUI.GComponent)GetChildAt(0);
            m_bagPanel = (FairyGUI.GComponent)GetChildAt(1);
            m_cnt_resource = (FairyGUI.GComponent)GetChildAt(2);
            m_composePanel = (FairyGUI.GComponent)GetChildAt(3);
            m_mainPanel = (UI_Public.UI_BgPublicView)GetChildAt(4);
            m_pageBtnList = (FairyGUI.GList)GetChildAt(5);
            m_spiritPanel = (FairyGUI.GComponent)GetChildAt(6);
            m_tipsBtn = (FairyGUI.GButton)GetChildAt(7);
        }
    }
}
