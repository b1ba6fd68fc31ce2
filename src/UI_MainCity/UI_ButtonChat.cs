/*
 * Wraps the ButtonChat button and binds its child at index 2 as m_redpoint, which is a nested
 * button rather than an image. The cast throws if the layout places another type there.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_ButtonChat : GButton
    {
        public GButton m_redpoint;
        public const string URL = "ui://zd864f1ghrpqc5";

        public static UI_ButtonChat CreateInstance()
        {
            return (UI_ButtonChat)UIPackage.CreateObject("UI_MainCity", "ButtonChat");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_redpoint = (GButton)GetChildAt(2);
        }
    }
}
