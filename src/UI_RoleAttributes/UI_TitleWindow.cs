/*
 * Thin window wrapper whose only binding is child 1, cast to UI_TitleView, so all title handling
 * goes through m_TitleView. Child 0 stays unbound.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_RoleAttributes
{
    public class UI_TitleWindow : GComponent
    {
        public UI_TitleView m_TitleView;
        public const string URL = "ui://qqe8rdvlfhoy11";

        public static UI_TitleWindow CreateInstance()
        {
            return (UI_TitleWindow)UIPackage.CreateObject("UI_RoleAttributes", "TitleWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_TitleView = (UI_TitleView)GetChildAt(1);
        }
    }
}
