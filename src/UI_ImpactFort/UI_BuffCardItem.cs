/*
 * Does the same binding as UI_BuffCard with the same field layout, but for the BuffCardItem
 * resource, which UI_ImpactFortBinder registers under its own URL.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_ImpactFort
{
    public class UI_BuffCardItem : GButton
    {
        public Controller m_quality;
        public GLoader m_frame;
        public GTextField m_name;
        public GTextField m_des;

        public const string URL = "ui://3lcwpvg2mqzt1i";

        public static UI_BuffCardItem CreateInstance()
        {
            // This cast holds only after UI_ImpactFortBinder.BindAll has mapped URL to this class.
            // Otherwise CreateObject yields a plain GButton and the cast throws.
            return (UI_BuffCardItem)UIPackage.CreateObject("UI_ImpactFort", "BuffCardItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_quality = GetControllerAt(0);
            m_frame = (GLoader)GetChildAt(0);
            m_name = (GTextField)GetChildAt(2);
            m_des = (GTextField)GetChildAt(3);
        }
    }
}
