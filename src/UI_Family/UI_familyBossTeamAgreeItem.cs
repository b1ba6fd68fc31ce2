/*
 * Component exposing a state controller, a head component, nick and number text fields, and an
 * image, fetched by child index once base.ConstructFromXML has built them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_familyBossTeamAgreeItem : GComponent
    {
        public Controller m_stateCtr;
        public GComponent m_head;
        public GTextField m_nick;
        public GImage m_agreeClick;
        public GTextField m_numTitle;
        public const string URL = "ui://afk6ipzjl7mxa0";

        public static UI_familyBossTeamAgreeItem CreateInstance()
        {
            return (UI_familyBossTeamAgreeItem)UIPackage.CreateObject("UI_Family", "familyBossTeamAgreeItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_stateCtr = GetControllerAt(0);
            // Children 0, 1 and 5 are skipped. m_agreeClick is bound as a GImage, not a button.
            m_head = (GComponent)GetChildAt(2);
            m_nick = (GTextField)GetChildAt(3);
            m_agreeClick = (GImage)GetChildAt(4);
            m_numTitle = (GTextField)GetChildAt(6);
        }
    }
}
