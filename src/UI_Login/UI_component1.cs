/*
 * Typed wrapper for the UI_Login Component1 resource that binds its first controller and the name
 * text at child index 3.
 */
namespace UI_Login
{
    public class UI_Component1 : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_ctrl_state;
        public FairyGUI.GTextField m_txt_name;
        public const string URL = "ui://5ypvdcdqhnd0i";

        public static UI_Component1 CreateInstance()
        {
            return (UI_Component1)FairyGUI.UIPackage.CreateObject("UI_Login", "Component1");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Both lookups depend on base.ConstructFromXML having built the controllers and
            // children first.
            m_ctrl_state = GetControllerAt(0);
            m_txt_name = (FairyGUI.GTextField)GetChildAt(3);
        }
    }
}
