/*
 * Binds the match panel: two controllers, a tips button, a touch area, head components and names
 * for the player and the rival, a time field, a close button and a state text.
 * UI_QuarterlyGameMatchWindow holds this view as m_dragFrame. The head components are typed only
 * as GComponent, so anything inside them is reached through their own child lookups.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_QuarterlyGameMatchView : GComponent
    {
        public FairyGUI.Controller m_isShow;
        public FairyGUI.Controller m_matchState;
        public FairyGUI.GButton m_tipsButton;
        public FairyGUI.GGraph m_dragTouch;
        public FairyGUI.GComponent m_playerHead;
        public FairyGUI.GComponent m_rivalHead;
        public FairyGUI.GTextField m_playerName;
        public FairyGUI.GTextField m_rivalName;
        public FairyGUI.GTextField m_matchTime;
        public FairyGUI.GButton m_closeButton;
        public FairyGUI.GTextField m_state;
        public const string URL = "ui://qfwrcxi9qpb42j";

        public static UI_QuarterlyGameMatchView CreateInstance()
        {
            return (UI_QuarterlyGameMatchView)UIPackage.CreateObject("UI_QuarterlyGameEvents", "QuarterlyGameMatchView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_isShow = GetControllerAt(0);
            // Controller 1 is separate from controller 0, and each keeps its own selected page.
            m_matchState = GetControllerAt(1);
            m_tipsButton = (FairyGUI.GButton)GetChildAt(0);
            // Index 1 is skipped here, as are 7, 10 and 11 further down.
            m_dragTouch = (FairyGUI.GGraph)GetChildAt(2);
            m_playerHead = (FairyGUI.GComponent)GetChildAt(3);
            m_rivalHead = (FairyGUI.GComponent)GetChildAt(4);
            m_playerName = (FairyGUI.GTextField)GetChildAt(5);
            m_rivalName = (FairyGUI.GTextField)GetChildAt(6);
            m_matchTime = (FairyGUI.GTextField)GetChildAt(8);
            m_closeButton = (FairyGUI.GButton)GetChildAt(9);
            // The state text at index 12 is the last bound child and comes after the unbound
            // children 10 and 11.
            m_state = (FairyGUI.GTextField)GetChildAt(12);
        }
    }
}
