/*
 * List item whose state controller, head component, nickname text and agree image are cached as
 * fields when it is built, so a list renderer can set them for each entry.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Dungeon
{
    public class UI_DungenonTeamAgreeItem : GComponent
    {
        public Controller m_stateCtr;
        public GComponent m_head;
        public GTextField m_nick;
        public GImage m_agreeClick;
        public const string URL = "ui://gmqu1ewglpd611";

        public static UI_DungenonTeamAgreeItem CreateInstance()
        {
            return (UI_DungenonTeamAgreeItem)UIPackage.CreateObject("UI_Dungeon", "DungenonTeamAgreeItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_stateCtr = this.GetControllerAt(0);
            m_head = (GComponent)this.GetChildAt(1);
            m_nick = (GTextField)this.GetChildAt(2);
            // If child 3 is changed to another kind of object in the layout, this cast throws
            // InvalidCastException.
            m_agreeClick = (GImage)this.GetChildAt(3);
        }
    }
}
