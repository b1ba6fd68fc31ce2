/*
 * Caches a page's tree, two text fields, two lists and enter button as typed fields once the page
 * is built, so callers can fill them without index lookups.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Dungeon
{
    public class UI_BraveLandPage : GComponent
    {
        public GTree m_pageList;
        public GTextField m_todayNum;
        public GTextField m_des;
        public GList m_getRewards;
        public GList m_costItems;
        public GButton m_enterBtn;
        public const string URL = "ui://gmqu1ewgcoaz3";

        public static UI_BraveLandPage CreateInstance()
        {
            return (UI_BraveLandPage)UIPackage.CreateObject("UI_Dungeon", "BraveLandPage");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 1, 3 to 5, 7, 8, 10 and 11 have no field. Inserting or moving children in
            // the layout shifts these indices and breaks the casts.
            m_pageList = (GTree)this.GetChildAt(0);
            m_todayNum = (GTextField)this.GetChildAt(2);
            m_des = (GTextField)this.GetChildAt(6);
            m_getRewards = (GList)this.GetChildAt(9);
            m_costItems = (GList)this.GetChildAt(12);
            m_enterBtn = (GButton)this.GetChildAt(13);
        }
    }
}
