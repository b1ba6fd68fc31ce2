/*
 * Wraps the RoleSelectInfoCom component: a username text, delete and login buttons, head and
 * nature-info containers, and six stat entries. After the base class builds the children,
 * ConstructFromXML binds them in order to children 1 to 11.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CreateRole
{
    public class UI_RoleSelectInfoCom : GComponent
    {
        public GTextField m_txt_username;
        public GButton m_btn_del;
        public GButton m_btn_login;
        public GComponent m_cnt_head;
        public GComponent m_cnt_nature_info;
        /// <summary>
        /// The six m_txt_ stat fields are typed GButton, so children 6 to 11 must be buttons in the
        /// package or the casts throw.
        /// </summary>
        public GButton m_txt_attack;
        public GButton m_txt_hp;
        public GButton m_txt_def;
        public GButton m_txt_quick;
        public GButton m_txt_charm;
        public GButton m_txt_lv;
        public const string URL = "ui://vs0o8m36nnf110";

        public static UI_RoleSelectInfoCom CreateInstance()
        {
            return (UI_RoleSelectInfoCom)UIPackage.CreateObject("UI_CreateRole", "RoleSelectInfoCom");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_txt_username = (GTextField)GetChildAt(1);
            m_btn_del = (GButton)GetChildAt(2);
            m_btn_login = (GButton)GetChildAt(3);
            m_cnt_head = (GComponent)GetChildAt(4);
            m_cnt_nature_info = (GComponent)GetChildAt(5);
            m_txt_attack = (GButton)GetChildAt(6);
            m_txt_hp = (GButton)GetChildAt(7);
            m_txt_def = (GButton)GetChildAt(8);
            m_txt_quick = (GButton)GetChildAt(9);
            m_txt_charm = (GButton)GetChildAt(10);
            m_txt_lv = (GButton)GetChildAt(11);
        }
    }
}
