/*
 * Button exposing a nested item button, name and price text fields and an icon loader, all taken
 * by child index after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_familyMallItem : GButton
    {
        public GButton m_mallItem;
        public GTextField m_name;
        public GTextField m_mallPrice;
        public GLoader m_itemIcon;
        public const string URL = "ui://afk6ipzjohiq1y";

        public static UI_familyMallItem CreateInstance()
        {
            return (UI_familyMallItem)UIPackage.CreateObject("UI_Family", "familyMallItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0 and 3 are skipped. m_itemIcon is a separate GLoader at child 5.
            m_mallItem = (GButton)GetChildAt(1);
            m_name = (GTextField)GetChildAt(2);
            m_mallPrice = (GTextField)GetChildAt(4);
            m_itemIcon = (GLoader)GetChildAt(5);
        }
    }
}
