/*
 * Button-based vote entry binding three controllers and a set of children: a head loader, server,
 * vote name, integral and vote count texts, a progress bar, a second vote name text and a head
 * button. The progress bar is cast to UI_voteProgress, which only succeeds when that class is
 * registered with the factory. In that case it is built and bound before this item.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_voteItem : GButton
    {
        public Controller m_is;
        public Controller m_gray;
        public Controller m_is5;
        public GLoader m_iconPlayerHead;
        public GTextField m_serverName;
        public GTextField m_voteName;
        public GTextField m_integral;
        public UI_voteProgress m_voteProgress;
        public GTextField m_voteNumber;
        public GTextField m_voteName5;
        public GButton m_playerHead;
        public const string URL = "ui://qfwrcxi9zh3v7l";

        public static UI_voteItem CreateInstance()
        {
            return (UI_voteItem)UIPackage.CreateObject("UI_QuarterlyGameEvents", "voteItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // The three controllers, 0 to 2, are bound by position.
            m_is = GetControllerAt(0);
            m_gray = GetControllerAt(1);
            m_is5 = GetControllerAt(2);
            // Children 1 to 3 are unbound, and indices 4 to 10 are bound in a row.
            m_iconPlayerHead = (GLoader)GetChildAt(0);
            m_serverName = (GTextField)GetChildAt(4);
            m_voteName = (GTextField)GetChildAt(5);
            m_integral = (GTextField)GetChildAt(6);
            m_voteProgress = (UI_voteProgress)GetChildAt(7);
            m_voteNumber = (GTextField)GetChildAt(8);
            m_voteName5 = (GTextField)GetChildAt(9);
            m_playerHead = (GButton)GetChildAt(10);
        }
    }
}
