/*
 * Wraps the OutOfPrintFirstRechargeWindow component. After the base class builds the layout,
 * ConstructFromXML stores two controllers and forty-three children in fields by fixed index. The
 * children cover a background graph and images, name texts with their groups, title and text
 * images, page, day and reward lists, a close button, three page-five model components, a buy
 * button, five page buttons and a loader.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_OutOfPrintFirstRecharge
{
    public class UI_OutOfPrintFirstRechargeWindow : GComponent
    {
        public FairyGUI.Controller m_ctrl_page;
        public FairyGUI.Controller m_ctrl_DayBtn;
        public GGraph m_BG;
        /// <summary>
        /// m_BG is a graph shape, while m_BG1 to m_BG5 are images at children 1 to 5.
        /// </summary>
        public GImage m_BG1;
        public GImage m_BG2;
        public GImage m_BG3;
        public GImage m_BG4;
        public GImage m_BG5;
        public GTextField m_NameText;
        /// <summary>
        /// Despite their names, m_NameText1 and the _2 fields are groups, each bound at the index
        /// right after its text field. For example, m_NameText2 is child 10 and m_NameText2_2 is
        /// child 11.
        /// </summary>
        public GGroup m_NameText1;
        public GTextField m_NameText2;
        public GGroup m_NameText2_2;
        public GTextField m_NameText3;
        public GGroup m_NameText3_2;
        public GTextField m_NameText4;
        public GGroup m_NameText4_2;
        public GImage m_title1;
        public GImage m_title2;
        public GImage m_title3;
        public GImage m_title4;
        public GImage m_title5;
        public GImage m_title6;
        public GImage m_textImage1;
        public GImage m_textImage2;
        public GImage m_textImage3;
        public GImage m_textImage4;
        public GImage m_textImage5;
        public GImage m_textImage6;
        public GImage m_textImage7;
        public GImage m_textImage8;
        public GImage m_Bg2;
        public GList m_pageList;
        public GList m_DayList;
        public GList m_RewardList;
        public GButton m_closeBtn;
        public GComponent m_page5_model1;
        public GComponent m_page5_model2;
        public GComponent m_page5_model3;
        /// <summary>
        /// UI_BuyButton and UI_pageBtn are cast from children 55 to 60, so their extensions must be
        /// registered before the window is created.
        /// </summary>
        public UI_BuyButton m_BuyButton;
        public UI_pageBtn m_pageBtn1;
        public UI_pageBtn m_pageBtn2;
        public UI_pageBtn m_pageBtn3;
        public UI_pageBtn m_pageBtn4;
        public UI_pageBtn m_pageBtn5;
        public GLoader m_ModelBtnPage2;
        public const string URL = "ui://zepsm37gsbc00";

        public static UI_OutOfPrintFirstRechargeWindow CreateInstance()
        {
            return (UI_OutOfPrintFirstRechargeWindow)UIPackage.CreateObject("UI_OutOfPrintFirstRecharge", "OutOfPrintFirstRechargeWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The indices skip children 6, 9, 12, 15, 32, 34 to 40, 44 to 48, 53, 54 and 61.
            // Inserting or removing a child in the layout shifts every child after it and breaks
            // these casts.
            m_ctrl_page = GetControllerAt(0);
            m_ctrl_DayBtn = GetControllerAt(1);
            m_BG = (GGraph)GetChildAt(0);
            m_BG1 = (GImage)GetChildAt(1);
            m_BG2 = (GImage)GetChildAt(2);
            m_BG3 = (GImage)GetChildAt(3);
            m_BG4 = (GImage)GetChildAt(4);
            m_BG5 = (GImage)GetChildAt(5);
            m_NameText = (GTextField)GetChildAt(7);
            m_NameText1 = (GGroup)GetChildAt(8);
            m_NameText2 = (GTextField)GetChildAt(10);
            m_NameText2_2 = (GGroup)GetChildAt(11);
            m_NameText3 = (GTextField)GetChildAt(13);
            m_NameText3_2 = (GGroup)GetChildAt(14);
            m_NameText4 = (GTextField)GetChildAt(16);
            m_NameText4_2 = (GGroup)GetChildAt(17);
            m_title1 = (GImage)GetChildAt(18);
            m_title2 = (GImage)GetChildAt(19);
            m_title3 = (GImage)GetChildAt(20);
            m_title4 = (GImage)GetChildAt(21);
            m_title5 = (GImage)GetChildAt(22);
            m_title6 = (GImage)GetChildAt(23);
            m_textImage1 = (GImage)GetChildAt(24);
            m_textImage2 = (GImage)GetChildAt(25);
            m_textImage3 = (GImage)GetChildAt(26);
            m_textImage4 = (GImage)GetChildAt(27);
            m_textImage5 = (GImage)GetChildAt(28);
            m_textImage6 = (GImage)GetChildAt(29);
            m_textImage7 = (GImage)GetChildAt(30);
            m_textImage8 = (GImage)GetChildAt(31);
            m_Bg2 = (GImage)GetChildAt(33);
            m_pageList = (GList)GetChildAt(41);
            m_DayList = (GList)GetChildAt(42);
            m_RewardList = (GList)GetChildAt(43);
            m_closeBtn = (GButton)GetChildAt(49);
            m_page5_model1 = (GComponent)GetChildAt(50);
            m_page5_model2 = (GComponent)GetChildAt(51);
            m_page5_model3 = (GComponent)GetChildAt(52);
            m_BuyButton = (UI_BuyButton)GetChildAt(55);
            // The five page buttons occupy consecutive indices in numeric order, so m_pageBtnN is
            // child 55 + N. For example, m_pageBtn3 is child 58.
            m_pageBtn1 = (UI_pageBtn)GetChildAt(56);
            m_pageBtn2 = (UI_pageBtn)GetChildAt(57);
            m_pageBtn3 = (UI_pageBtn)GetChildAt(58);
            m_pageBtn4 = (UI_pageBtn)GetChildAt(59);
            m_pageBtn5 = (UI_pageBtn)GetChildAt(60);
            // m_ModelBtnPage2 is a loader at 62, the highest index bound, so GetChildAt throws
            // unless the layout has at least 63 children.
            m_ModelBtnPage2 = (GLoader)GetChildAt(62);
        }
    }
}
