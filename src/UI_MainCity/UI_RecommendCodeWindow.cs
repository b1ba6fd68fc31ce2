/*
 * Binds the recommend-code popup's close and confirm buttons, its text input and three text fields
 * by child index. Positions 0, 1 and 4 to 6 are not exposed.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_RecommendCodeWindow : GComponent
    {
        public GButton m_closeBtn;

        public GButton m_confirmBtn;

        public GTextInput m_inputContent;

        public GTextField m_upTipsContent;

        public GTextField m_downTips;

        public GTextField m_inputTips;

        public const string URL = "ui://zd864f1gpeb436";

        public static UI_RecommendCodeWindow CreateInstance()
        {
            return (UI_RecommendCodeWindow)UIPackage.CreateObject("UI_MainCity", "RecommendCodeWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_closeBtn = (GButton)GetChildAt(2);
            m_confirmBtn = (GButton)GetChildAt(3);
            // The input sits at position 7, so inserting or removing a child before it in the
            // editor moves it. This cast would then fail or bind the wrong child.
            m_inputContent = (GTextInput)GetChildAt(7);
            m_upTipsContent = (GTextField)GetChildAt(8);
            m_downTips = (GTextField)GetChildAt(9);
            m_inputTips = (GTextField)GetChildAt(10);
        }
    }
}
