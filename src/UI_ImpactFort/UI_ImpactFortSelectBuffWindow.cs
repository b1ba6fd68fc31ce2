/*
 * Wraps the ImpactFortSelectBuffWindow component and exposes a buff list and a confirm button,
 * bound from children 2 and 3 after the base setup has run.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_ImpactFort
{
    public class UI_ImpactFortSelectBuffWindow : GComponent
    {
        public GList m_buffList;
        public GButton m_sureBtn;

        public const string URL = "ui://3lcwpvg2mqztl";

        public static UI_ImpactFortSelectBuffWindow CreateInstance()
        {
            return (UI_ImpactFortSelectBuffWindow)UIPackage.CreateObject("UI_ImpactFort", "ImpactFortSelectBuffWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_buffList = (GList)GetChildAt(2);
            m_sureBtn = (GButton)GetChildAt(3);
        }
    }
}
