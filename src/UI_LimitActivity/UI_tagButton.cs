/*
 * Wraps the tagButton button, adding only the m_redPoint image from child 2. Callers can show or
 * hide it independently of the button's own states.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_LimitActivity
{
    public class UI_tagButton : GButton
    {
        public GImage m_redPoint;

        public const string URL = "ui://icm5cc7shxclb3b";

        public static UI_tagButton CreateInstance()
        {
            return (UI_tagButton)UIPackage.CreateObject("UI_LimitActivity", "tagButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_redPoint = (GImage)GetChildAt(2);
        }
    }
}
