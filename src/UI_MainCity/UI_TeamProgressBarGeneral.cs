/*
 * Extends GProgressBar, keeping its value display. After base construction creates them, it binds
 * the first controller as m_textCtr and child 0 as a background loader.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_TeamProgressBarGeneral : GProgressBar
    {
        public Controller m_textCtr;

        public GLoader m_bg;

        public const string URL = "ui://zd864f1guvsfbgt";

        public static UI_TeamProgressBarGeneral CreateInstance()
        {
            return (UI_TeamProgressBarGeneral)UIPackage.CreateObject("UI_MainCity", "TeamProgressBarGeneral");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_textCtr = GetControllerAt(0);
            m_bg = (GLoader)GetChildAt(0);
        }
    }
}
