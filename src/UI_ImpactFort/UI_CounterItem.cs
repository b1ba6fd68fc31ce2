/*
 * Wraps the CounterItem component: an editable count input, a title, and add and delete buttons.
 * They are looked up by child index once the base class has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_ImpactFort
{
    public class UI_CounterItem : GComponent
    {
        public GTextInput m_count;
        public GTextField m_title;
        public GButton m_addBtn;
        public GButton m_delBtn;

        public const string URL = "ui://3lcwpvg2mqztt";

        public static UI_CounterItem CreateInstance()
        {
            return (UI_CounterItem)UIPackage.CreateObject("UI_ImpactFort", "CounterItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 is skipped. base.ConstructFromXML must run first because the children do not
            // exist before it.
            m_count = (GTextInput)GetChildAt(1);
            m_title = (GTextField)GetChildAt(2);
            m_addBtn = (GButton)GetChildAt(3);
            m_delBtn = (GButton)GetChildAt(4);
        }
    }
}
