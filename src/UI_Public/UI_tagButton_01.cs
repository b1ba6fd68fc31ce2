/*
 * A GButton subclass exposing the image at child 3 as m_redPoint so callers can show or hide it.
 */
namespace UI_Public
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_tagButton_01 : GButton
    {
        public GImage m_redPoint;
        public const string URL = "ui://h3h6a5f0k7o3ir";

        public static UI_tagButton_01 CreateInstance()
        {
            return (UI_tagButton_01)UIPackage.CreateObject("UI_Public", "tagButton_01");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0 to 2 get no field.
            m_redPoint = (GImage)GetChildAt(3);
        }
    }
}
