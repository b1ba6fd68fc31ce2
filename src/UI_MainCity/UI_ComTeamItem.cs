/*
 * A team row built as a GButton subclass, so it keeps button behaviour while also exposing two
 * controllers, a leader image, name and level texts, a head component, hp and mp bars and an
 * equipment loader. The fields are filled by child index after the base button has been
 * constructed.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_ComTeamItem : GButton
    {
        public Controller m_ctrl_btns;
        public Controller m_ctrl_teamState;
        public GImage m_img_leader;
        public GTextField m_txt_name;
        public GComponent m_btn_head;
        public UI_TeamProgressBarGeneral m_bar_hp;
        public UI_TeamProgressBarGeneral m_bar_mp;
        public GTextField m_txt_level;
        public GLoader m_equipSign;
        public const string URL = "ui://zd864f1gheo47l";

        public static UI_ComTeamItem CreateInstance()
        {
            return (UI_ComTeamItem)UIPackage.CreateObject("UI_MainCity", "ComTeamItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_btns = GetControllerAt(0);
            m_ctrl_teamState = GetControllerAt(1);
            m_img_leader = (GImage)GetChildAt(1);
            m_txt_name = (GTextField)GetChildAt(2);
            // The child is bound as a plain GComponent, so any component at index 3 passes this
            // cast.
            m_btn_head = (GComponent)GetChildAt(3);
            m_bar_hp = (UI_TeamProgressBarGeneral)GetChildAt(4);
            m_bar_mp = (UI_TeamProgressBarGeneral)GetChildAt(5);
            m_txt_level = (GTextField)GetChildAt(6);
            m_equipSign = (GLoader)GetChildAt(7);
        }
    }
}
