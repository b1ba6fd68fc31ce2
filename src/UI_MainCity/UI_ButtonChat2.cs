/*
 * Has the same shape as the ButtonChat wrapper, but the nested m_redpoint button sits at child
 * index 1 here, so the two classes cannot stand in for each other.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_ButtonChat2 : GButton
    {
        public GButton m_redpoint;
        public const string URL = "ui://zd864f1gd7t3bdi";

        public static UI_ButtonChat2 CreateInstance()
        {
            return (UI_ButtonChat2)UIPackage.CreateObject("UI_MainCity", "ButtonChat2");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_redpoint = (GButton)GetChildAt(1);
        }
    }
}
