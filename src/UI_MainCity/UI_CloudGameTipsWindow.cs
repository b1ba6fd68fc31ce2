/*
 * Wraps the CloudGameTipsWindow component. After construction it caches type and status
 * controllers, a background button, a reward list and two action buttons by index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_CloudGameTipsWindow : GComponent
    {
        public FairyGUI.Controller m_ctrl_type;
        public FairyGUI.Controller m_ctrl_status;
        public GButton m_bg;
        public GList m_list_rewards;
        public GButton m_btn_get;
        public GButton m_btn_enter;
        public const string URL = "ui://zd864f1gsds8bha";

        public static UI_CloudGameTipsWindow CreateInstance()
        {
            return (UI_CloudGameTipsWindow)UIPackage.CreateObject("UI_MainCity", "CloudGameTipsWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_type = GetControllerAt(0);
            m_ctrl_status = GetControllerAt(1);
            // The list and buttons sit at indices 12 to 14, and children 1 to 11 are not bound.
            // Inserting a child before them without updating these indices makes the casts fail.
            m_bg = (GButton)GetChildAt(0);
            m_list_rewards = (GList)GetChildAt(12);
            m_btn_get = (GButton)GetChildAt(13);
            m_btn_enter = (GButton)GetChildAt(14);
        }
    }
}
