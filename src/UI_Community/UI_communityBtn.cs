/*
 * Extends GButton for the "communityBtn" item of UI_Community and caches one extra controller.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Community
{
    public class UI_communityBtn : GButton
    {
        public Controller m_tab;

        public const string URL = "ui://6j92plcor8kod";

        public static UI_communityBtn CreateInstance()
        {
            return (UI_communityBtn)UIPackage.CreateObject("UI_Community", "communityBtn");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The controller is read from index 1. Index 0 is not cached here.
            m_tab = GetControllerAt(1);
        }
    }
}
