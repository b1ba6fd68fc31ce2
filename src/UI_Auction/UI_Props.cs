/*
 * Extends GButton for a prop entry with one controller and three children, two of which are nested
 * buttons for the icon and the resource.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
    public class UI_Props : GButton
    {
        public Controller m_isTypeCon;
        public GTextField m_petName;
        public GButton m_Icon;
        public GButton m_resourceBtn;
        public const string URL = "ui://8o8xze5qasuy1e";

        public static UI_Props CreateInstance()
        {
            return (UI_Props)UIPackage.CreateObject("UI_Auction", "Props");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 and children 0 and 1 are left unbound. The remaining children run 2, 3,
            // 4 in layout order.
            m_isTypeCon = GetControllerAt(1);
            m_petName = (GTextField)GetChildAt(2);
            m_Icon = (GButton)GetChildAt(3);
            m_resourceBtn = (GButton)GetChildAt(4);
        }
    }
}
