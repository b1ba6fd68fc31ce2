/*
 * Extends GButton for the "cnt_role_cell" item of UI_CreateRole and caches two typed inner
 * components by index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CreateRole
{
    public class UI_cnt_role_cell : GButton
    {
        public UI_Component8 m_cnt_info;
        public UI_Component9 m_cnt_add;

        public const string URL = "ui://vs0o8m36nnf1u";

        public static UI_cnt_role_cell CreateInstance()
        {
            return (UI_cnt_role_cell)UIPackage.CreateObject("UI_CreateRole", "cnt_role_cell");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Both casts need UI_Component8 and UI_Component9 to be registered for their items, or
            // they throw.
            m_cnt_info = (UI_Component8)GetChildAt(0);
            m_cnt_add = (UI_Component9)GetChildAt(1);
        }
    }
}
