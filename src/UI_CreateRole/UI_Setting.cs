/*
 * Wraps the "Setting" item of UI_CreateRole. It caches a background button, three typed info
 * components and the ok and cancel buttons. Each typed child needs its class registered before
 * this component is created.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CreateRole
{
    public class UI_Setting : GComponent
    {
        public GButton m_Bg;
        public UI_ComPowerInfo m_ctn_power_info;
        public UI_ComNatureInfo m_ctn_nature_info;
        public UI_ComUserInfo m_cnt_user_info;
        public GButton m_btn_ok;
        public GButton m_btn_cancel;

        public const string URL = "ui://vs0o8m36hnd0g";

        public static UI_Setting CreateInstance()
        {
            return (UI_Setting)UIPackage.CreateObject("UI_CreateRole", "Setting");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_Bg = (GButton)GetChildAt(0);
            // Children 1, 2 and 6 are not cached, so the info components sit at 3 to 5 and the
            // buttons at 7 and 8.
            m_ctn_power_info = (UI_ComPowerInfo)GetChildAt(3);
            m_ctn_nature_info = (UI_ComNatureInfo)GetChildAt(4);
            m_cnt_user_info = (UI_ComUserInfo)GetChildAt(5);
            m_btn_ok = (GButton)GetChildAt(7);
            m_btn_cancel = (GButton)GetChildAt(8);
        }
    }
}
