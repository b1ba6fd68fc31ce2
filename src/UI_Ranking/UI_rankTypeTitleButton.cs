/*
 * Exposes the single controller of a generated FairyGUI component. It derives from GComponent, not
 * GButton, so it has no button state of its own.
 */
using FairyGUI;

namespace UI_Ranking
{
    public class UI_rankTypeTitleButton : GComponent
    {
        public Controller m_titleNameCon;
        public const string URL = "ui://6a4kv0rzq1zk12u";

        public static UI_rankTypeTitleButton CreateInstance()
        {
            return (UI_rankTypeTitleButton)UIPackage.CreateObject("UI_Ranking", "rankTypeTitleButton");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // No children are bound; the controller at index 0 is the only field.
            m_titleNameCon = GetControllerAt(0);
        }
    }
}
