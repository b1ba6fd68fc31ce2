using FairyGUI;
using FairyGUI.Utils;

namespace UI_Guide
{
    /// <summary>
    /// Wraps the combatCom resource and exposes its first controller and three picture loaders.
    /// CreateInstance creates the resource and ConstructFromXML binds the fields.
    /// </summary>
    public class UI_combatCom : GComponent
    {
        public Controller m_c1;
        public GLoader m_pic1;
        public GLoader m_pic2;
        public GLoader m_pic3;

        public const string URL = "ui://5c0af052ngln1g";

        public static UI_combatCom CreateInstance()
        {
            return (UI_combatCom)UIPackage.CreateObject("UI_Guide", "combatCom");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetControllerAt(0);
            // The loaders sit at the odd indices 9, 11 and 13; the children between them are not
            // exposed.
            m_pic1 = (GLoader)GetChildAt(9);
            m_pic2 = (GLoader)GetChildAt(11);
            m_pic3 = (GLoader)GetChildAt(13);
        }
    }
}
