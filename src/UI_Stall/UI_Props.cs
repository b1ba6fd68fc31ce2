/*
 * A button with a type controller, a name text, an icon button and a resource button, all stored
 * by position after the base layout is built.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Stall
{
    public class UI_Props : GButton
    {
        public Controller m_isTypeCon;
        public GTextField m_petName;
        public GButton m_Icon;
        public GButton m_resourceBtn;
        public const string URL = "ui://954w4d4gjdl46";

        public static UI_Props CreateInstance()
        {
            return (UI_Props)UIPackage.CreateObject("UI_Stall", "Props");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 1 and children 2–4 are bound; controller 0 and children 0–1 are not.
            m_isTypeCon = GetControllerAt(1);
            m_petName = (GTextField)GetChildAt(2);
            m_Icon = (GButton)GetChildAt(3);
            m_resourceBtn = (GButton)GetChildAt(4);
        }
    }
}
