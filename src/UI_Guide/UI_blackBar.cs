/*
 * Wraps the blackBar resource and exposes its rich text field, the second child, as m_txtContent.
 * It is created as this class after UI_GuideBinder registration.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Guide
{
    public class UI_blackBar : GComponent
    {
        public GRichTextField m_txtContent;

        public const string URL = "ui://5c0af052is3i1b";

        public static UI_blackBar CreateInstance()
        {
            return (UI_blackBar)UIPackage.CreateObject("UI_Guide", "blackBar");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_txtContent = (GRichTextField)GetChildAt(1);
        }
    }
}
