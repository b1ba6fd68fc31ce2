/*
 * Extends GButton for a chat channel button, binding its first controller as m_select and child 0
 * as a GImage background. A non-image child at position 0 makes the cast throw.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_chatChannelBtn : GButton
    {
        public Controller m_select;

        public GImage m_bg;

        public const string URL = "ui://zd864f1goglfbgg";

        public static UI_chatChannelBtn CreateInstance()
        {
            return (UI_chatChannelBtn)UIPackage.CreateObject("UI_MainCity", "chatChannelBtn");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_select = GetControllerAt(0);
            m_bg = (GImage)GetChildAt(0);
        }
    }
}
