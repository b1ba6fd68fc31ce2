/*
 * Wraps the bubbleDialog resource and exposes a rich text field and a position graph, bound from
 * children 1 and 2. Child 0 is not exposed.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Guide
{
    public class UI_bubbleDialog : GComponent
    {
        public GRichTextField m_txtBubble;
        public GGraph m_pos;

        public const string URL = "ui://5c0af052is3i17";

        public static UI_bubbleDialog CreateInstance()
        {
            return (UI_bubbleDialog)UIPackage.CreateObject("UI_Guide", "bubbleDialog");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_txtBubble = (GRichTextField)GetChildAt(1);
            m_pos = (GGraph)GetChildAt(2);
        }
    }
}
