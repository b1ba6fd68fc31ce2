/*
 * Binds the result panel shown after a quarterly battle: two controllers, a loader, and three text
 * fields, each paired with the group that contains it. Each text field sits directly before its
 * group in the child order (6 and 7, 9 and 10, 12 and 13). A caller can therefore fill the text
 * and then show or hide the whole group through the group's visibility.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_QuarterlyGameBattleCloseView : GComponent
    {
        public Controller m_isWin;
        public Controller m_typeCtr;
        public GLoader m_winAni;
        public GTextField m_integral;
        public GTextField m_continueWin;
        public FairyGUI.GGroup m_continueWinGroup;
        public GTextField m_addupWin;
        public FairyGUI.GGroup m_addupWinGroup;
        public GTextField m_maxContinueWin;
        public FairyGUI.GGroup m_maxContinueWinGroup;
        public const string URL = "ui://qfwrcxi9jktc7s";

        public static UI_QuarterlyGameBattleCloseView CreateInstance()
        {
            return (UI_QuarterlyGameBattleCloseView)UIPackage.CreateObject("UI_QuarterlyGameEvents", "QuarterlyGameBattleCloseView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Controllers 0 and 1 are independent controllers on this component, and their pages
            // are defined in the package.
            m_isWin = GetControllerAt(0);
            m_typeCtr = GetControllerAt(1);
            m_winAni = (GLoader)GetChildAt(1);
            m_integral = (GTextField)GetChildAt(3);
            // Indices 0, 2, 4, 5, 8 and 11 have no field here.
            m_continueWin = (GTextField)GetChildAt(6);
            m_continueWinGroup = (FairyGUI.GGroup)GetChildAt(7);
            m_addupWin = (GTextField)GetChildAt(9);
            m_addupWinGroup = (FairyGUI.GGroup)GetChildAt(10);
            m_maxContinueWin = (GTextField)GetChildAt(12);
            m_maxContinueWinGroup = (FairyGUI.GGroup)GetChildAt(13);
        }
    }
}
