/*
 * Component pairing a nested UI_BossAwardItem at child 0 with a name text field at child 1 and one
 * state controller, bound after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_MarkAwardItem : GComponent
    {
        public Controller m_ctrl_state;
        public UI_BossAwardItem m_award;
        public GTextField m_txt_name;
        public const string URL = "ui://afk6ipzjqg849o";

        public static UI_MarkAwardItem CreateInstance()
        {
            return (UI_MarkAwardItem)UIPackage.CreateObject("UI_Family", "MarkAwardItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_state = GetControllerAt(0);
            // The cast needs the package to create child 0 as UI_BossAwardItem; otherwise
            // construction throws here.
            m_award = (UI_BossAwardItem)GetChildAt(0);
            m_txt_name = (GTextField)GetChildAt(1);
        }
    }
}
