/*
 * Wraps the ComPowerInfo component: a points text field and four stats (vit, tgh, str, dex), each
 * shown as a text field with a left and a right button. After the base class has built the
 * children, ConstructFromXML stores them in fields by child index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CreateRole
{
    public class UI_ComPowerInfo : GComponent
    {
        public GTextField m_txt_power_point;
        public GTextField m_txt_vit;
        public GButton m_btn_vit_l;
        public GButton m_btn_vit_r;
        public GTextField m_txt_tgh;
        public GButton m_btn_tgh_l;
        public GButton m_btn_tgh_r;
        public GTextField m_txt_str;
        public GButton m_btn_str_l;
        public GButton m_btn_str_r;
        public GTextField m_txt_dex;
        public GButton m_btn_dex_l;
        public GButton m_btn_dex_r;
        public const string URL = "ui://vs0o8m36hnd07";

        public static UI_ComPowerInfo CreateInstance()
        {
            return (UI_ComPowerInfo)UIPackage.CreateObject("UI_CreateRole", "ComPowerInfo");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_txt_power_point = (GTextField)GetChildAt(2);
            // Each stat takes a block of indices with its text first and its two buttons next, for
            // example vit at 5, 6 and 7 and tgh at 10, 11 and 12. The two indices between blocks
            // are not bound.
            m_txt_vit = (GTextField)GetChildAt(5);
            m_btn_vit_l = (GButton)GetChildAt(6);
            m_btn_vit_r = (GButton)GetChildAt(7);
            m_txt_tgh = (GTextField)GetChildAt(10);
            m_btn_tgh_l = (GButton)GetChildAt(11);
            m_btn_tgh_r = (GButton)GetChildAt(12);
            m_txt_str = (GTextField)GetChildAt(15);
            m_btn_str_l = (GButton)GetChildAt(16);
            m_btn_str_r = (GButton)GetChildAt(17);
            m_txt_dex = (GTextField)GetChildAt(20);
            m_btn_dex_l = (GButton)GetChildAt(21);
            m_btn_dex_r = (GButton)GetChildAt(22);
        }
    }
}
