/*
 * Wraps the "VillageName" item of UI_CreateRole. It caches a selection controller, a tips image
 * and a name field.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CreateRole
{
    public class UI_VillageName : GComponent
    {
        public Controller m_ctrl_select;
        public GImage m_img_tips;
        public GTextField m_txt_name;

        public const string URL = "ui://vs0o8m36txuhq";

        public static UI_VillageName CreateInstance()
        {
            return (UI_VillageName)UIPackage.CreateObject("UI_CreateRole", "VillageName");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_select = GetControllerAt(0);
            // Children 1 and 2 are skipped, so the name field is read from index 3.
            m_img_tips = (GImage)GetChildAt(0);
            m_txt_name = (GTextField)GetChildAt(3);
        }
    }
}
