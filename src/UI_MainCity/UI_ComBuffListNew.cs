/*
 * Wraps the ComBuffListNew component and binds its first controller, its list, its arrow button
 * and its first transition to fields.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_ComBuffListNew : GComponent
    {
        public Controller m_ctrl_state;
        public GList m_buffList;
        public GButton m_btn_arrow;
        public Transition m_show;
        public const string URL = "ui://zd864f1ghrpqc7";

        public static UI_ComBuffListNew CreateInstance()
        {
            return (UI_ComBuffListNew)UIPackage.CreateObject("UI_MainCity", "ComBuffListNew");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers and transitions have their own index sequences, separate from the child
            // indices used below.
            m_ctrl_state = GetControllerAt(0);
            m_buffList = (GList)GetChildAt(0);
            m_btn_arrow = (GButton)GetChildAt(1);
            m_show = GetTransitionAt(0);
        }
    }
}
