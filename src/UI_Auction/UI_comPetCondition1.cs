/*
 * Same condition row shape as UI_comPetCondition, plus a button at child 4 bound in
 * ConstructFromXML.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
    public class UI_comPetCondition1 : GComponent
    {
        public Controller m_ctrl_condition;
        public GTextField m_txt_content;
        public GButton m_btn_go;
        public const string URL = "ui://8o8xze5qtajf3m";

        public static UI_comPetCondition1 CreateInstance()
        {
            return (UI_comPetCondition1)UIPackage.CreateObject("UI_Auction", "comPetCondition1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_condition = GetControllerAt(0);
            m_txt_content = (GTextField)GetChildAt(1);
            // Children 2 and 3 are skipped, so this binding depends on both staying in place.
            m_btn_go = (GButton)GetChildAt(4);
        }
    }
}
