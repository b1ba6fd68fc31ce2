/*
 * Wraps the "GatheringEffectWindow" item of UI_Common. It caches a graph, a loader and an image by
 * index once the base class has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Common
{
    public class UI_GatheringEffectWindow : GComponent
    {
        public GGraph m_quality;
        public GLoader m_item;
        public GImage m_bar;

        public const string URL = "ui://seamzlysaypo9e";

        public static UI_GatheringEffectWindow CreateInstance()
        {
            return (UI_GatheringEffectWindow)UIPackage.CreateObject("UI_Common", "GatheringEffectWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_quality = (GGraph)GetChildAt(0);
            m_item = (GLoader)GetChildAt(1);
            // Child 2 is skipped. The bar is read from index 3 as a GImage.
            m_bar = (GImage)GetChildAt(3);
        }
    }
}
