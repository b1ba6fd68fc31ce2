/*
 * Rank-row button exposing the m_rankState controller and four text fields, bound by position
 * after the base button has read its layout.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_familyRankItem : GButton
    {
        public Controller m_rankState;
        public GTextField m_familyName;
        public GTextField m_integral;
        public GTextField m_rankText;
        public GTextField m_serverName;
        public const string URL = "ui://afk6ipzjohiq20";

        public static UI_familyRankItem CreateInstance()
        {
            return (UI_familyRankItem)UIPackage.CreateObject("UI_Family", "familyRankItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_rankState = GetControllerAt(0);
            // Children 0 and 3 are skipped, so the rank text sits at child 4 and the server name
            // at child 5.
            m_familyName = (GTextField)GetChildAt(1);
            m_integral = (GTextField)GetChildAt(2);
            m_rankText = (GTextField)GetChildAt(4);
            m_serverName = (GTextField)GetChildAt(5);
        }
    }
}
