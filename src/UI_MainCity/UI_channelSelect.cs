/*
 * Extends GButton for the channel selector and exposes its first controller as m_select. The
 * controller is read after the base class has built the controller list.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_channelSelect : GButton
    {
        public Controller m_select;

        public const string URL = "ui://zd864f1goglfbgk";

        public static UI_channelSelect CreateInstance()
        {
            return (UI_channelSelect)UIPackage.CreateObject("UI_MainCity", "channelSelect");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_select = GetControllerAt(0);
        }
    }
}
