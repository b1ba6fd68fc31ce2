/*
 * Wraps a package button in a typed class: CreateInstance builds it from the package by name, and
 * ConstructFromXML then binds its background and red point images by child index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_OutOfPrintFirstRecharge
{
    public class UI_BuyButton : GButton
    {
        public GImage m_bg;
        public GImage m_redPoint;
        public const string URL = "ui://zepsm37gv90014";

        public static UI_BuyButton CreateInstance()
        {
            return (UI_BuyButton)UIPackage.CreateObject("UI_OutOfPrintFirstRecharge", "BuyButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_bg = (GImage)GetChildAt(0);
            // Index 1 is skipped, because the indices follow the child order in the package
            // layout.
            m_redPoint = (GImage)GetChildAt(2);
        }
    }
}
