/*
 * Binds the BuffCard component of the UI_ImpactFort package to typed fields. After creation
 * through CreateInstance, callers get its quality controller, frame loader and two text fields.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_ImpactFort
{
    public class UI_BuffCard : GButton
    {
        public Controller m_quality;
        public GLoader m_frame;
        public GTextField m_name;
        public GTextField m_des;

        public const string URL = "ui://3lcwpvg2mqzt1h";

        public static UI_BuffCard CreateInstance()
        {
            return (UI_BuffCard)UIPackage.CreateObject("UI_ImpactFort", "BuffCard");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_quality = GetControllerAt(0);
            // Child 1 is left unbound. Indices follow the component's child order, so reordering
            // the children breaks these casts.
            m_frame = (GLoader)GetChildAt(0);
            m_name = (GTextField)GetChildAt(2);
            m_des = (GTextField)GetChildAt(3);
        }
    }
}
