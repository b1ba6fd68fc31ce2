/*
 * Wraps the CharacterSelection component: three left/right button pairs, each around a text field,
 * plus a name input and OK, back and name buttons. After the base class has built the children,
 * ConstructFromXML binds each field to a child by its position.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CreateRole
{
    public class UI_CharacterSelection : GComponent
    {
        public GButton m_btn_model_left;
        public GTextField m_txt_model;
        public GButton m_btn_model_right;
        public GButton m_btn_dir_left;
        public GTextField m_txt_nose;
        public GButton m_btn_dir_right;
        public GButton m_btn_modelstate_left;
        public GTextField m_txt_modelstate;
        public GButton m_btn_modelstate_right;
        public GTextInput m_txt_name;
        public GButton m_btn_ok;
        public GButton m_btn_back;
        public GButton m_btn_name;
        public const string URL = "ui://vs0o8m36hnd01";

        /// <summary>
        /// The cast holds only after BindAll has mapped this URL to UI_CharacterSelection.
        /// Otherwise the package yields a plain component.
        /// </summary>
        public static UI_CharacterSelection CreateInstance()
        {
            return (UI_CharacterSelection)UIPackage.CreateObject("UI_CreateRole", "CharacterSelection");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Each arrow pair sits at indices n and n+2, with its label at n+1, for example 3, 4
            // and 5. Indices 0 to 2, 6, 10 and 14 are not bound.
            m_btn_model_left = (GButton)GetChildAt(3);
            m_txt_model = (GTextField)GetChildAt(4);
            m_btn_model_right = (GButton)GetChildAt(5);
            m_btn_dir_left = (GButton)GetChildAt(7);
            m_txt_nose = (GTextField)GetChildAt(8);
            m_btn_dir_right = (GButton)GetChildAt(9);
            m_btn_modelstate_left = (GButton)GetChildAt(11);
            m_txt_modelstate = (GTextField)GetChildAt(12);
            m_btn_modelstate_right = (GButton)GetChildAt(13);
            m_txt_name = (GTextInput)GetChildAt(15);
            m_btn_ok = (GButton)GetChildAt(16);
            m_btn_back = (GButton)GetChildAt(17);
            m_btn_name = (GButton)GetChildAt(18);
        }
    }
}
