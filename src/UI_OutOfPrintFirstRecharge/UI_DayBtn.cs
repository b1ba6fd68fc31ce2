/*
 * Typed wrapper for a day button built from the package; after the base construction it binds its
 * first child as an image field.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_OutOfPrintFirstRecharge
{
    public class UI_DayBtn : GButton
    {
        public const string URL = "ui://zepsm37gsbc0p";


        public GImage m_Bg2;

        public static UI_DayBtn CreateInstance()
        {
            return (UI_DayBtn)UIPackage.CreateObject("UI_OutOfPrintFirstRecharge", "DayBtn");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_Bg2 = (GImage)GetChildAt(0);
        }
    }
}
