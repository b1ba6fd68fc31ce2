/*
 * Wraps the ComGuideContent component and binds its first child, a text field, to m_title.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_ComGuideContent : GComponent
    {
        public GTextField m_title;
        public const string URL = "ui://zd864f1gqhg28w";

        public static UI_ComGuideContent CreateInstance()
        {
            return (UI_ComGuideContent)UIPackage.CreateObject("UI_MainCity", "ComGuideContent");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // If child 0 is not a text field, this cast throws during construction.
            m_title = (GTextField)GetChildAt(0);
        }
    }
}
