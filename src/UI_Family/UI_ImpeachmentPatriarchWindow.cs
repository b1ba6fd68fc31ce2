/*
 * Typed view over a window component: one controller plus several buttons, a text input, text
 * fields and two progress bars. All are fetched by position once base.ConstructFromXML has built
 * the children, and callers reach them through public fields after CreateInstance returns.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_ImpeachmentPatriarchWindow : GComponent
    {
        public Controller m_ImpeachmentPatriarch;
        public GButton m_sponsorImpeachButton;
        public GTextInput m_excuseText;
        public GButton m_approveOfButton;
        public GButton m_opposeButton;
        public GButton m_closeButton;
        public GTextField m_showExcuseText;
        public GProgressBar m_redTicket;
        public GProgressBar m_greenTicket;
        public GTextField m_refuseDesc;
        public GTextField m_consentDesc;
        public GTextField m_residueTime;
        public const string URL = "ui://afk6ipzjohiq2l";

        public static UI_ImpeachmentPatriarchWindow CreateInstance()
        {
            return (UI_ImpeachmentPatriarchWindow)UIPackage.CreateObject("UI_Family", "ImpeachmentPatriarchWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 is the only controller this class exposes.
            m_ImpeachmentPatriarch = GetControllerAt(0);
            // Children 0–3, 9 and 11 have no field. Each cast here throws InvalidCastException if
            // the layout puts a different type at that index.
            m_sponsorImpeachButton = (GButton)GetChildAt(4);
            m_excuseText = (GTextInput)GetChildAt(5);
            m_approveOfButton = (GButton)GetChildAt(6);
            m_opposeButton = (GButton)GetChildAt(7);
            m_closeButton = (GButton)GetChildAt(8);
            m_showExcuseText = (GTextField)GetChildAt(10);
            // m_redTicket and m_greenTicket are GProgressBar children, so callers drive them
            // through value and max rather than text.
            m_redTicket = (GProgressBar)GetChildAt(12);
            m_greenTicket = (GProgressBar)GetChildAt(13);
            m_refuseDesc = (GTextField)GetChildAt(14);
            m_consentDesc = (GTextField)GetChildAt(15);
            m_residueTime = (GTextField)GetChildAt(16);
        }
    }
}
