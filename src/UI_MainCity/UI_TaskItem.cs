/*
 * Extends GButton for a task entry, binding a plain text title at child 1 and a rich text body at
 * child 2. Child 0 stays unbound.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_TaskItem : GButton
    {
        public GTextField m_txt_title;

        public GRichTextField m_txt_content;

        public const string URL = "ui://zd864f1gheo47k";

        public static UI_TaskItem CreateInstance()
        {
            return (UI_TaskItem)UIPackage.CreateObject("UI_MainCity", "TaskItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_txt_title = (GTextField)GetChildAt(1);
            m_txt_content = (GRichTextField)GetChildAt(2);
        }
    }
}
