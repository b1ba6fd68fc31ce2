/*
 * Wraps Component8, binding a username text, a level text and a model container to children 3, 4
 * and 5 once the base class has built them. Children 0 to 2 are not bound.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CreateRole
{
    public class UI_Component8 : GComponent
    {
        public GTextField m_txt_username;
        public GTextField m_txt_lv;
        public GComponent m_cnt_model;
        public const string URL = "ui://vs0o8m36nnf1v";

        public static UI_Component8 CreateInstance()
        {
            return (UI_Component8)UIPackage.CreateObject("UI_CreateRole", "Component8");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_txt_username = (GTextField)GetChildAt(3);
            m_txt_lv = (GTextField)GetChildAt(4);
            m_cnt_model = (GComponent)GetChildAt(5);
        }
    }
}
