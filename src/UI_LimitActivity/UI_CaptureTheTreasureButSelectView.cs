/*
 * Binds a purchase-quantity dialog built in the UI editor to typed fields. CreateInstance loads
 * the component by name from the UI_LimitActivity package. While FairyGUI builds it,
 * ConstructFromXML caches five buttons, the m_getNum input and the m_price rich text.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
    public class UI_CaptureTheTreasureButSelectView : GComponent
    {
        public GButton m_closeButton;
        public GButton m_getButton;
        public GButton m_cancelButton;
        public GButton m_addButton;
        public GButton m_subButton;
        public GTextInput m_getNum;
        public GRichTextField m_price;
        public const string URL = "ui://icm5cc7spfqlb5o";

        public static UI_CaptureTheTreasureButSelectView CreateInstance()
        {
            return (UI_CaptureTheTreasureButSelectView)UIPackage.CreateObject("UI_LimitActivity", "CaptureTheTreasureButSelectView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children are found by display-list index, so reordering them in the editor breaks
            // these casts. Indices 0, 1, 3, 4 and 9 are left unbound.
            m_closeButton = (GButton)GetChildAt(2);
            m_getButton = (GButton)GetChildAt(5);
            m_cancelButton = (GButton)GetChildAt(6);
            m_addButton = (GButton)GetChildAt(7);
            m_subButton = (GButton)GetChildAt(8);
            m_getNum = (GTextInput)GetChildAt(10);
            m_price = (GRichTextField)GetChildAt(11);
        }
    }
}
