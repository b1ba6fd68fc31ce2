/*
 * Wraps the "SuperVipWindow" item of UI_Community. It caches two buttons and one tip field once
 * the base class has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Community
{
    public class UI_SuperVipWindow : GComponent
    {
        public GButton m_superVipStorageBtn;
        public GButton m_closeBtn;
        public GTextField m_tips1;

        public const string URL = "ui://6j92plcor8kom";

        public static UI_SuperVipWindow CreateInstance()
        {
            return (UI_SuperVipWindow)UIPackage.CreateObject("UI_Community", "SuperVipWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_superVipStorageBtn = (GButton)GetChildAt(1);
            m_closeBtn = (GButton)GetChildAt(2);
            // Children 3 to 5 are not cached.
            m_tips1 = (GTextField)GetChildAt(6);
        }
    }
}
