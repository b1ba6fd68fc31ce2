/*
 * The general settings page, which UI_SystemSettingWindow embeds as child 1. It binds a
 * controller, eight UI_SettingSwicth switches, two sliders and a group by fixed child position
 * after the base layout is built.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_SystemSetting
{
    public class UI_SystemSettingView : GComponent
    {
        public Controller m_ctrl_pc;
        public UI_SettingSwicth m_swicth1;
        public UI_SettingSwicth m_swicth4;
        public UI_SettingSwicth m_swicth2;
        public UI_SettingSwicth m_swicth5;
        public UI_SettingSwicth m_swicth3;
        public GSlider m_soundVoice;
        public GSlider m_soundEffect;
        public UI_SettingSwicth m_swicth7;
        public UI_SettingSwicth m_swicth8;
        public UI_SettingSwicth m_swicth6;
        public GGroup m_group_extend;
        public const string URL = "ui://xgfzhdhxh44q15";

        public static UI_SystemSettingView CreateInstance()
        {
            return (UI_SystemSettingView)UIPackage.CreateObject("UI_SystemSetting", "SystemSettingView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_pc = GetControllerAt(0);
            // Field numbers don't follow child order: m_swicth4 is child 5 and m_swicth2 is child
            // 7. Match a field to its switch by index, not by its number.
            m_swicth1 = (UI_SettingSwicth)GetChildAt(3);
            m_swicth4 = (UI_SettingSwicth)GetChildAt(5);
            m_swicth2 = (UI_SettingSwicth)GetChildAt(7);
            m_swicth5 = (UI_SettingSwicth)GetChildAt(9);
            m_swicth3 = (UI_SettingSwicth)GetChildAt(11);
            // The sliders sit at 16–17. The remaining switches jump to 27, 30 and 33, and the
            // group to 35.
            m_soundVoice = (GSlider)GetChildAt(16);
            m_soundEffect = (GSlider)GetChildAt(17);
            m_swicth7 = (UI_SettingSwicth)GetChildAt(27);
            m_swicth8 = (UI_SettingSwicth)GetChildAt(30);
            m_swicth6 = (UI_SettingSwicth)GetChildAt(33);
            m_group_extend = (GGroup)GetChildAt(35);
        }
    }
}
