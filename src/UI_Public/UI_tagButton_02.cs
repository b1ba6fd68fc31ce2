/*
 * Identical in fields and index to UI_tagButton_01 but built from the separate package item
 * tagButton_02.
 */
namespace UI_Public
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_tagButton_02 : GButton
    {
        public GImage m_redPoint;
        public const string URL = "ui://h3h6a5f0pl1yrbrj";

        public static UI_tagButton_02 CreateInstance()
        {
            return (UI_tagButton_02)UIPackage.CreateObject("UI_Public", "tagButton_02");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Throws at construction if child 3 is not a GImage.
            m_redPoint = (GImage)GetChildAt(3);
        }
    }
}
