/*
 * Extends a FairyGUI button that exposes one controller and three text fields taken by fixed index
 * after the base construction pass.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_intimateAddItem : GButton
    {
        public Controller m_activateStateCon;
        public GTextField m_name;
        public GTextField m_range;
        public GTextField m_attri;

        public const string URL = "ui://cgim7o6cuxi7kt";

        public static UI_intimateAddItem CreateInstance()
        {
            return (UI_intimateAddItem)UIPackage.CreateObject("UI_Pet", "intimateAddItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_activateStateCon = GetControllerAt(1);
            // Children 0 to 2 are not bound; these three casts assume text fields sit at 3, 4 and
            // 5.
            m_name = (GTextField)GetChildAt(3);
            m_range = (GTextField)GetChildAt(4);
            m_attri = (GTextField)GetChildAt(5);
        }
    }
}
