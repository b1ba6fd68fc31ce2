/*
 * Wraps the ComMaskMarquee component and binds its first child as a rich text field for its
 * content.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_ComMaskMarquee : GComponent
    {
        public GRichTextField m_txt_content;
        public const string URL = "ui://zd864f1gwlb5cj";

        public static UI_ComMaskMarquee CreateInstance()
        {
            return (UI_ComMaskMarquee)UIPackage.CreateObject("UI_MainCity", "ComMaskMarquee");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Construction fails here if child 0 is not a rich text field.
            m_txt_content = (GRichTextField)GetChildAt(0);
        }
    }
}
