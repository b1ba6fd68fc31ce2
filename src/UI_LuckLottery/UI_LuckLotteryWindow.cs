/*
 * Binds the lottery window's background button, the two lottery views, the tag list, a touch graph
 * and a label, plus two controllers. Each is read by child or controller index during XML
 * construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LuckLottery
{
    public class UI_LuckLotteryWindow : GComponent
    {
        public Controller m_tagListCon;

        public Controller m_isShowPigTips;

        public GButton m_Bg;

        public UI_LuckLotteryView m_LuckLotteryView;

        public UI_LuckLotteryPigView m_LuckLotteryPigView;

        public GList m_tagList;

        public GGraph m_pigTouch;

        public GLabel m_pigTitle;

        public const string URL = "ui://sw2uy3g3px6m0";

        public static UI_LuckLotteryWindow CreateInstance()
        {
            return (UI_LuckLotteryWindow)UIPackage.CreateObject("UI_LuckLottery", "LuckLotteryWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_tagListCon = GetControllerAt(0);
            m_isShowPigTips = GetControllerAt(1);
            m_Bg = (GButton)GetChildAt(0);
            // These casts to the lottery view classes succeed only if UI_LuckLotteryBinder.BindAll
            // has registered their URLs. Otherwise the children are plain GComponents and the cast
            // throws.
            m_LuckLotteryView = (UI_LuckLotteryView)GetChildAt(1);
            m_LuckLotteryPigView = (UI_LuckLotteryPigView)GetChildAt(2);
            m_tagList = (GList)GetChildAt(3);
            m_pigTouch = (GGraph)GetChildAt(4);
            m_pigTitle = (GLabel)GetChildAt(7);
        }
    }
}
