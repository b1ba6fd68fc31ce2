/*
 * Exposes the LimitActivityJijiaView component's first controller and five children as public
 * fields, filled by ConstructFromXML when the component is constructed.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
    public class UI_LimitActivityJijiaView : GComponent
    {
        public Controller m_ctrl_type;
        public GList m_quotaGiftList;
        public GTextField m_txt_time;
        public GGroup m_group_time;
        public GTextField m_txt_endtime;
        public GButton m_btn_help;
        public const string URL = "ui://icm5cc7sn06erbeq";

        public static UI_LimitActivityJijiaView CreateInstance()
        {
            return (UI_LimitActivityJijiaView) UIPackage.CreateObject("UI_LimitActivity", "LimitActivityJijiaView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_type = GetControllerAt(0);
            m_quotaGiftList = (GList) GetChildAt(3);
            m_txt_time = (GTextField) GetChildAt(5);
            // m_group_time is a GGroup. Groups are entries in the child list like any other
            // object, which is why it has its own index between the two text fields.
            m_group_time = (GGroup) GetChildAt(6);
            m_txt_endtime = (GTextField) GetChildAt(11);
            m_btn_help = (GButton) GetChildAt(12);
        }
    }
}
