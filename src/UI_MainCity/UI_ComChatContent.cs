/*
 * Wraps the ComChatContent component and binds its first child as a rich text field.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_ComChatContent : GComponent
    {
        public GRichTextField m_txt_content;
        public const string URL = "ui://zd864f1goozs8t";

        public static UI_ComChatContent CreateInstance()
        {
            return (UI_ComChatContent)UIPackage.CreateObject("UI_MainCity", "ComChatContent");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 is cast to GRichTextField, so the package item must keep a rich text at the
            // top of its display list.
            m_txt_content = (GRichTextField)GetChildAt(0);
        }
    }
}
