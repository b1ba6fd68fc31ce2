/*
 * Binds a condition row to a controller at index 0 and a text field at child 1, both read after
 * the base class has built them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
    public class UI_comPetCondition : GComponent
    {
        public Controller m_ctrl_condition;
        public GTextField m_txt_content;
        public const string URL = "ui://8o8xze5qiowcw";

        public static UI_comPetCondition CreateInstance()
        {
            return (UI_comPetCondition)UIPackage.CreateObject("UI_Auction", "comPetCondition");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 is not bound. If the layout gains a text field ahead of this one, the cast
            // below would bind the wrong text without throwing.
            m_ctrl_condition = GetControllerAt(0);
            m_txt_content = (GTextField)GetChildAt(1);
        }
    }
}
