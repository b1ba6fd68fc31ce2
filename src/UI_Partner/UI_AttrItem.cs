/*
 * Label wrapper for an attribute row; ConstructFromXML binds the text field at child index 1,
 * skipping index 0, after the base class has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Partner
{
    public class UI_AttrItem : GLabel
    {
        public const string URL = "ui://kxxy0obgbdt6a";

        public GTextField m_value;

        public static UI_AttrItem CreateInstance()
        {
            return (UI_AttrItem)UIPackage.CreateObject("UI_Partner", "AttrItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_value = (GTextField)GetChildAt(1);
        }
    }
}
