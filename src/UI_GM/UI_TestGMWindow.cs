/*
 * Wraps the TestGMWindow component and exposes close targets, a type list, a GM button list, a
 * parameter list, a send button and a free-text input with its background. CreateInstance creates
 * the window and ConstructFromXML binds the fields by child index. Child 5 is not exposed.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_GM
{
    public class UI_TestGMWindow : GComponent
    {
        public GGraph m_BGCloseBtn;
        public GLoader m_BG;
        public GLoader m_Close_Btn;
        public GList m_TypeList;
        public GGraph m_BG2;
        public GList m_GmBtnList;
        public GList m_paramList;
        public UI_SendBtn m_SendBtn;
        public GGraph m_paramInputBG;
        public GTextInput m_paramInput;

        public const string URL = "ui://u39taffbkvxk1";

        public static UI_TestGMWindow CreateInstance()
        {
            return (UI_TestGMWindow)UIPackage.CreateObject("UI_GM", "TestGMWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_BGCloseBtn = (GGraph)GetChildAt(0);
            m_BG = (GLoader)GetChildAt(1);
            m_Close_Btn = (GLoader)GetChildAt(2);
            m_TypeList = (GList)GetChildAt(3);
            m_BG2 = (GGraph)GetChildAt(4);
            m_GmBtnList = (GList)GetChildAt(6);
            m_paramList = (GList)GetChildAt(7);
            // The cast to UI_SendBtn works only if UI_GMBinder registered that URL before this
            // window was built. Otherwise the child is a plain component and the cast throws.
            m_SendBtn = (UI_SendBtn)GetChildAt(8);
            m_paramInputBG = (GGraph)GetChildAt(9);
            m_paramInput = (GTextInput)GetChildAt(10);
        }
    }
}
