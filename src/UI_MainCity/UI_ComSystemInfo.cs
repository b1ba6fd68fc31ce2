/*
 * Wraps the ComSystemInfo component and binds its network and battery controllers, the map name
 * and time texts, and a custom battery progress bar. Children 0, 2 and 4 are not bound.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_ComSystemInfo : GComponent
    {
        public Controller m_ctrl_network;
        public Controller m_ctri_bettery;
        public GTextField m_txt_map_name;
        public GTextField m_txt_time;
        public UI_ProgressBarBettery m_bar_bettery;
        public const string URL = "ui://zd864f1gldy2bbv";

        public static UI_ComSystemInfo CreateInstance()
        {
            return (UI_ComSystemInfo)UIPackage.CreateObject("UI_MainCity", "ComSystemInfo");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_network = GetControllerAt(0);
            m_ctri_bettery = GetControllerAt(1);
            m_txt_map_name = (GTextField)GetChildAt(1);
            m_txt_time = (GTextField)GetChildAt(3);
            // UI_ProgressBarBettery must be registered in BindAll before this component is built,
            // or this cast throws.
            m_bar_bettery = (UI_ProgressBarBettery)GetChildAt(5);
        }
    }
}
