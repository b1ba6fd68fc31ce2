/*
 * Row button exposing two controllers, five text fields and a nested item button, all bound by
 * index once base.ConstructFromXML has built the layout.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_familyPetsFeedItem : GButton
    {
        public Controller m_ctrl_state;
        public Controller m_isMe;
        public GTextField m_number;
        public GTextField m_familyName;
        public GTextField m_txt_level;
        public GTextField m_jobName;
        public GTextField m_state;
        public GButton m_item;
        public const string URL = "ui://afk6ipzjs3wkgb";

        public static UI_familyPetsFeedItem CreateInstance()
        {
            return (UI_familyPetsFeedItem)UIPackage.CreateObject("UI_Family", "familyPetsFeedItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller binding begins at index 1, so m_ctrl_state and m_isMe are the second and
            // third controllers. Controller 0 has no field.
            m_ctrl_state = GetControllerAt(1);
            m_isMe = GetControllerAt(2);
            // Children 1–6 are bound in order, and child 0 is not.
            m_number = (GTextField)GetChildAt(1);
            m_familyName = (GTextField)GetChildAt(2);
            m_txt_level = (GTextField)GetChildAt(3);
            m_jobName = (GTextField)GetChildAt(4);
            m_state = (GTextField)GetChildAt(5);
            m_item = (GButton)GetChildAt(6);
        }
    }
}
