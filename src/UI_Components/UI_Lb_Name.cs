/*
 * Wraps the UI_Components "Lb_Name" item. It is distinct from the UI_Common class of the same
 * name, with its own URL and a smaller layout. It caches one controller, two text fields and a
 * title image loader.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Components
{
    public class UI_Lb_Name : GComponent
    {
        public Controller m_PositionDisplay;
        public GTextField m_txt_name;
        public GTextField m_txt_title;
        public GLoader m_image_title;

        public const string URL = "ui://urx8s4fcrxid0";

        public static UI_Lb_Name CreateInstance()
        {
            return (UI_Lb_Name)UIPackage.CreateObject("UI_Components", "Lb_Name");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_PositionDisplay = GetControllerAt(0);
            // Indices 0 to 2 are all cached, in order, so the layout has no skipped children below
            // index 3.
            m_txt_name = (GTextField)GetChildAt(0);
            m_txt_title = (GTextField)GetChildAt(1);
            m_image_title = (GLoader)GetChildAt(2);
        }
    }
}
