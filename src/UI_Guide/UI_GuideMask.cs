/*
 * Wraps the GuideMask resource and exposes only its second child, a graph, as m_mask. It is
 * created as this class once UI_GuideBinder has run.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Guide
{
    public class UI_GuideMask : GComponent
    {
        public GGraph m_mask;

        public const string URL = "ui://5c0af052j18zw";

        public static UI_GuideMask CreateInstance()
        {
            return (UI_GuideMask)UIPackage.CreateObject("UI_Guide", "GuideMask");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_mask = (GGraph)GetChildAt(1);
        }
    }
}
