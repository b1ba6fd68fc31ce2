/*
 * Binds the RecommdWindow item: a selection controller, close and description buttons, three mode
 * buttons named leveling, attackpk and quickpk, and a rank list. The buttons sit at children 2 and
 * 5 to 8, and the list is at 14.
 */
using FairyGUI;
using UnityEngine;

namespace UI_RoleAttributes
{
    public class UI_RecommdWindow : GComponent
    {
        public Controller m_ctrl_selected;

        public GButton m_btn_close;

        public GButton m_btn_desc;

        public GButton m_btn_leveling;

        public GButton m_btn_attackpk;

        public GButton m_btn_quickpk;

        public GList m_list_rank;

        public const string URL = "ui://qqe8rdvlheo43g";

        public static UI_RecommdWindow CreateInstance()
        {
            return ((UI_RecommdWindow)UIPackage.CreateObject("UI_RoleAttributes", "RecommdWindow"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // Children 0, 1, 3, 4 and 9 to 13 are left unbound; only the indices used here must
            // keep these types when the layout changes.
            this.m_ctrl_selected = this.GetControllerAt(0);
            this.m_btn_close = ((GButton)(this.GetChildAt(2)));
            this.m_btn_desc = ((GButton)(this.GetChildAt(5)));
            this.m_btn_leveling = ((GButton)(this.GetChildAt(6)));
            this.m_btn_attackpk = ((GButton)(this.GetChildAt(7)));
            this.m_btn_quickpk = ((GButton)(this.GetChildAt(8)));
            this.m_list_rank = ((GList)(this.GetChildAt(14)));
        }
    }
}
