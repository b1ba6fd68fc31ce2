/*
 * Binds two controllers, the page and preview lists, the title text, the content label, a
 * UI_PreviewText child and three buttons of the UI_Login AnnouncementWindow to fields, resolving
 * each by position when the component is built.
 */
namespace UI_Login
{
    public class UI_AnnouncementWindow : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_showType;
        public FairyGUI.Controller m_ctrl_type;
        public FairyGUI.GList m_pageBtnList;
        public FairyGUI.GButton m_closeButton;
        public FairyGUI.GTextField m_txt_title;
        public FairyGUI.GButton m_btn_ok;
        public FairyGUI.GLabel m_label_content;
        public FairyGUI.GList m_previewTitles;
        public UI_PreviewText m_txtPreview;
        public FairyGUI.GButton m_btn_submit;
        public const string URL = "ui://5ypvdcdqqhg2x";

        public static UI_AnnouncementWindow CreateInstance()
        {
            return (UI_AnnouncementWindow)FairyGUI.UIPackage.CreateObject("UI_Login", "AnnouncementWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // base.ConstructFromXML creates every child and controller, and all GetChildAt and
            // GetControllerAt calls below index into what it built, so they must follow it.
            base.ConstructFromXML(xml);

            m_showType = GetControllerAt(0);
            m_ctrl_type = GetControllerAt(1);
            // Children at indexes 0, 1, 4, 8 and 10 are left unbound; because each index is a
            // position in the child list, reordering children in the package shifts these
            // bindings.
            m_pageBtnList = (FairyGUI.GList)GetChildAt(2);
            m_closeButton = (FairyGUI.GButton)GetChildAt(3);
            m_txt_title = (FairyGUI.GTextField)GetChildAt(5);
            m_btn_ok = (FairyGUI.GButton)GetChildAt(6);
            m_label_content = (FairyGUI.GLabel)GetChildAt(7);
            m_previewTitles = (FairyGUI.GList)GetChildAt(9);
            // This cast needs UI_PreviewText registered as the extension for its URL; otherwise
            // the child is a plain component and the cast throws InvalidCastException.
            m_txtPreview = (UI_PreviewText)GetChildAt(11);
            m_btn_submit = (FairyGUI.GButton)GetChildAt(12);
        }
    }
}
