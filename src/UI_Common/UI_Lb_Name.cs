/*
 * Wraps the UI_Common "Lb_Name" item. It has its own URL, separate from the UI_Components class of
 * the same name, and each package's binder registers its own class. ConstructFromXML caches two
 * controllers, four text fields and a progress bar by index after the base build.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Common
{
    public class UI_Lb_Name : GComponent
    {
        public Controller m_PositionDisplay;
        public Controller m_isShowTime;
        public GTextField m_txt_name;
        public GTextField m_txt_title;
        public GTextField m_txt_ServerName;
        public GProgressBar m_familyBossBar;
        public GTextField m_time;
        public GTextField m_timeTips;

        public const string URL = "ui://seamzlysucs941";

        public static UI_Lb_Name CreateInstance()
        {
            return (UI_Lb_Name)UIPackage.CreateObject("UI_Common", "Lb_Name");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_PositionDisplay = GetControllerAt(0);
            m_isShowTime = GetControllerAt(1);
            m_txt_name = (GTextField)GetChildAt(0);
            m_txt_title = (GTextField)GetChildAt(1);
            m_txt_ServerName = (GTextField)GetChildAt(2);
            m_familyBossBar = (GProgressBar)GetChildAt(3);
            // Indices 4 and 6 are not cached, so the two time fields sit at 5 and 7.
            m_time = (GTextField)GetChildAt(5);
            m_timeTips = (GTextField)GetChildAt(7);
        }
    }
}
