/*
 * Wraps the ComUserInfo component: a head container, plus a text field with left and right buttons
 * for the nose and for the mouth. ConstructFromXML stores each of these in a field by child index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CreateRole
{
    public class UI_ComUserInfo : GComponent
    {
        public GComponent m_cnt_head;
        public GButton m_btn_nose_left;
        public GTextField m_txt_nose;
        public GButton m_btn_nose_right;
        public GButton m_btn_mouth_left;
        public GTextField m_txt_mouth;
        public GButton m_btn_mouth_right;
        public const string URL = "ui://vs0o8m36hnd0b";

        public static UI_ComUserInfo CreateInstance()
        {
            return (UI_ComUserInfo)UIPackage.CreateObject("UI_CreateRole", "ComUserInfo");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_cnt_head = (GComponent)GetChildAt(0);
            m_btn_nose_left = (GButton)GetChildAt(2);
            m_txt_nose = (GTextField)GetChildAt(3);
            m_btn_nose_right = (GButton)GetChildAt(4);
            // The mouth group is not contiguous: its left button is at 5, index 6 is skipped, and
            // its text and right button are at 7 and 8.
            m_btn_mouth_left = (GButton)GetChildAt(5);
            m_txt_mouth = (GTextField)GetChildAt(7);
            m_btn_mouth_right = (GButton)GetChildAt(8);
        }
    }
}
