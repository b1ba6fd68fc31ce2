/*
 * Extends a FairyGUI button with two controllers and five children fetched by index, giving typed
 * access to its loaders, rich-text title, image and text field so callers can drive its appearance
 * without name lookups.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_generalButtonNew : GButton
    {
        public Controller m_titleColorCon;
        public Controller m_ctrl_price_type;
        public GLoader m_icon1;
        public GRichTextField m_titleText;
        public GImage m_redPoint;
        public GLoader m_icon_cion;
        public GTextField m_txt_price_tk;
        public const string URL = "ui://cgim7o6cjvgybme";

        public static UI_generalButtonNew CreateInstance()
        {
            return (UI_generalButtonNew)UIPackage.CreateObject("UI_Pet", "generalButtonNew");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Binding starts at controller 1, so controller 0 stays unbound and inserting one
            // before index 2 shifts both fields.
            m_titleColorCon = GetControllerAt(1);
            m_ctrl_price_type = GetControllerAt(2);
            m_icon1 = (GLoader)GetChildAt(1);
            m_titleText = (GRichTextField)GetChildAt(2);
            m_redPoint = (GImage)GetChildAt(3);
            m_icon_cion = (GLoader)GetChildAt(4);
            m_txt_price_tk = (GTextField)GetChildAt(5);
        }
    }
}
