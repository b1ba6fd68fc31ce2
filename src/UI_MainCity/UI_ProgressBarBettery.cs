/*
 * Extends GProgressBar so the battery bar keeps FairyGUI's progress behaviour. It exposes the
 * first controller as m_textCtr once the base construction has run.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_ProgressBarBettery : GProgressBar
    {
        public Controller m_textCtr;

        public const string URL = "ui://zd864f1gldy2bbw";

        public static UI_ProgressBarBettery CreateInstance()
        {
            return (UI_ProgressBarBettery)UIPackage.CreateObject("UI_MainCity", "ProgressBarBettery");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_textCtr = GetControllerAt(0);
        }
    }
}
