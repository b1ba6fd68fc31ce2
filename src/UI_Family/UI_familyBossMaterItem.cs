/*
 * Button wrapping an item button at child 0 and a count text at child 2, plus a controller taken
 * from index 1, all bound after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_familyBossMaterItem : GButton
    {
        public Controller m_textCon;
        public GButton m_item;
        public GTextField m_num;
        public const string URL = "ui://afk6ipzjbxiji0";

        public static UI_familyBossMaterItem CreateInstance()
        {
            return (UI_familyBossMaterItem)UIPackage.CreateObject("UI_Family", "familyBossMaterItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 and child 1 get no field. These indices must track the layout order.
            m_textCon = GetControllerAt(1);
            m_item = (GButton)GetChildAt(0);
            m_num = (GTextField)GetChildAt(2);
        }
    }
}
