/*
 * Wraps the ComMainLeftTop component and binds two controllers, a button and two nested custom
 * components. Children 1 and 2 are not bound to fields.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_ComMainLeftTop : GComponent
    {
        public Controller m_miniMapCtrl;
        public Controller m_activityCtrl;
        public GButton m_activityBtn;
        public UI_ComSystemInfo m_cnt_system_info;
        public UI_TopMapInfoNew m_topMapInfo;
        public const string URL = "ui://zd864f1ghrpq98";

        public static UI_ComMainLeftTop CreateInstance()
        {
            return (UI_ComMainLeftTop)UIPackage.CreateObject("UI_MainCity", "ComMainLeftTop");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_miniMapCtrl = GetControllerAt(0);
            m_activityCtrl = GetControllerAt(1);
            m_activityBtn = (GButton)GetChildAt(0);
            // UI_ComSystemInfo and UI_TopMapInfoNew must be registered in BindAll before this
            // component is created, or these casts throw.
            m_cnt_system_info = (UI_ComSystemInfo)GetChildAt(3);
            m_topMapInfo = (UI_TopMapInfoNew)GetChildAt(4);
        }
    }
}
