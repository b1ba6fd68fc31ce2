/*
 * Wraps the "TitleHead" item of UI_Components. It caches two controllers, two loaders and a title
 * text field by index after the base build.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Components
{
    public class UI_TitleHead : GComponent
    {
        public Controller m_ctrl_isText;
        public Controller m_ctrl_bg;
        public GLoader m_image_title;
        public GLoader m_bg;
        public GTextField m_title;

        public const string URL = "ui://urx8s4fcw1vw83";

        public static UI_TitleHead CreateInstance()
        {
            return (UI_TitleHead)UIPackage.CreateObject("UI_Components", "TitleHead");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller indices 0 and 1 and child indices 0 to 2 are read in order. Reordering
            // either list in the package changes which object each field gets.
            m_ctrl_isText = GetControllerAt(0);
            m_ctrl_bg = GetControllerAt(1);
            m_image_title = (GLoader)GetChildAt(0);
            m_bg = (GLoader)GetChildAt(1);
            m_title = (GTextField)GetChildAt(2);
        }
    }
}
