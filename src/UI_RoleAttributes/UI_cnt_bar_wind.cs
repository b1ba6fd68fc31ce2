/*
 * Component wrapper that exposes two lists, m_list_bg at child 0 and m_list_cell at child 1.
 * Callers can fill them independently, for example with different item counts.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_RoleAttributes
{
    public class UI_cnt_bar_wind : GComponent
    {
        public GList m_list_bg;
        public GList m_list_cell;
        public const string URL = "ui://qqe8rdvlkekeb95";

        public static UI_cnt_bar_wind CreateInstance()
        {
            return (UI_cnt_bar_wind)UIPackage.CreateObject("UI_RoleAttributes", "cnt_bar_wind");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_list_bg = (GList)GetChildAt(0);
            m_list_cell = (GList)GetChildAt(1);
        }
    }
}
