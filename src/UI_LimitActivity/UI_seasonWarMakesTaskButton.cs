/*
 * Binds a seasonWarMakesTaskButton task row. It holds three controllers (m_buttonState, m_isVip
 * and m_isActivate), a description text, rest and get buttons, a progress bar, an exp number text
 * and the m_activateShade graph.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_LimitActivity
{
    public class UI_seasonWarMakesTaskButton : GButton
    {
        public Controller m_buttonState;
        public Controller m_isVip;
        public Controller m_isActivate;
        public GTextField m_taseDec;
        public GButton m_restButton;
        public GButton m_getButton;
        public GProgressBar m_process;
        public GTextField m_expNum;
        public GGraph m_activateShade;

        public const string URL = "ui://icm5cc7skvebb44";

        public static UI_seasonWarMakesTaskButton CreateInstance()
        {
            return (UI_seasonWarMakesTaskButton)UIPackage.CreateObject("UI_LimitActivity", "seasonWarMakesTaskButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers are bound from 0 to 2 with none skipped, while the children jump from 4
            // to 7 and from 7 to 11.
            m_buttonState = GetControllerAt(0);
            m_isVip = GetControllerAt(1);
            m_isActivate = GetControllerAt(2);
            m_taseDec = (GTextField)GetChildAt(2);
            m_restButton = (GButton)GetChildAt(3);
            m_getButton = (GButton)GetChildAt(4);
            m_process = (GProgressBar)GetChildAt(7);
            m_expNum = (GTextField)GetChildAt(11);
            // The GGraph cast requires child 12 to be a graph shape, not an image or loader.
            m_activateShade = (GGraph)GetChildAt(12);
        }
    }
}
