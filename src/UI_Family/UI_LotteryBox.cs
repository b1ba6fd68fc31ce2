/*
 * Button that exposes two controllers and the loader at child 1, all bound by position once the
 * base button has loaded its layout.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_LotteryBox : GButton
    {
        public Controller m_boxQuityCon;
        public Controller m_effectCtrl;
        public GLoader m_icon2;
        public const string URL = "ui://afk6ipzjdgsr8b";

        public static UI_LotteryBox CreateInstance()
        {
            return (UI_LotteryBox)UIPackage.CreateObject("UI_Family", "LotteryBox");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_boxQuityCon = GetControllerAt(0);
            m_effectCtrl = GetControllerAt(1);
            // Child 0 is unbound. m_icon2 is a GLoader, so its content is set through its url.
            m_icon2 = (GLoader)GetChildAt(1);
        }
    }
}
