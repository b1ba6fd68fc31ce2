/*
 * Wraps the "FoundItem" item of UI_Common as a typed component. After the base class builds the
 * display list, it caches three controllers and five children by index: two buttons and three text
 * fields.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Common
{
    public class UI_FoundItem : GComponent
    {
        public Controller m_selectType;
        public Controller m_showType;
        public Controller m_timeState;
        public GButton m_item;
        public GButton m_petHead;
        public GTextField m_itemName;
        public GTextField m_time;
        public GTextField m_noTime;

        public const string URL = "ui://seamzlysjvk79l";

        public static UI_FoundItem CreateInstance()
        {
            return (UI_FoundItem)UIPackage.CreateObject("UI_Common", "FoundItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_selectType = GetControllerAt(0);
            m_showType = GetControllerAt(1);
            m_timeState = GetControllerAt(2);
            // Child 0 is not cached. Indices 1 to 5 must hold exactly these types, or the casts
            // throw InvalidCastException.
            m_item = (GButton)GetChildAt(1);
            m_petHead = (GButton)GetChildAt(2);
            m_itemName = (GTextField)GetChildAt(3);
            m_time = (GTextField)GetChildAt(4);
            m_noTime = (GTextField)GetChildAt(5);
        }
    }
}
