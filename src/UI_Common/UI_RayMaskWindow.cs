/*
 * Wraps the "RayMaskWindow" item of UI_Common and caches its first child as a graph.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Common
{
    public class UI_RayMaskWindow : GComponent
    {
        public GGraph m_mask;

        public const string URL = "ui://seamzlysaypo9f";

        public static UI_RayMaskWindow CreateInstance()
        {
            return (UI_RayMaskWindow)UIPackage.CreateObject("UI_Common", "RayMaskWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The cast requires child 0 to be a GGraph.
            m_mask = (GGraph)GetChildAt(0);
        }
    }
}
