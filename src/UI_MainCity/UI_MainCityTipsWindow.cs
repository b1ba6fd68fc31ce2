/*
 * Binds the main city tips component's controller, the map-name text and its group, a friend-tips
 * button and one transition during construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_MainCityTipsWindow : GComponent
    {
        public Controller m_ctrl_show;

        public GRichTextField m_txt_map_name;

        public GGroup m_group_map_name;

        public GButton m_cnt_friend_tips;

        public Transition m_show;

        public const string URL = "ui://zd864f1gwakv93";

        public static UI_MainCityTipsWindow CreateInstance()
        {
            return (UI_MainCityTipsWindow)UIPackage.CreateObject("UI_MainCity", "MainCityTipsWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_ctrl_show = GetControllerAt(0);
            m_txt_map_name = (GRichTextField)GetChildAt(1);
            m_group_map_name = (GGroup)GetChildAt(2);
            m_cnt_friend_tips = (GButton)GetChildAt(3);
            // Transitions have their own index list, so transition 0 is looked up apart from child
            // and controller positions.
            m_show = GetTransitionAt(0);
        }
    }
}
