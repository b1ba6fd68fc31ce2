/*
 * Extends GButton and binds child 2, itself a GButton, as m_red. UI_MainCityNewWindow uses this
 * class for its model button and its GM button.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_testGmBtn : GButton
    {
        public GButton m_red;

        public const string URL = "ui://zd864f1gtrrn1h";

        public static UI_testGmBtn CreateInstance()
        {
            return (UI_testGmBtn)UIPackage.CreateObject("UI_MainCity", "testGmBtn");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_red = (GButton)GetChildAt(2);
        }
    }
}
