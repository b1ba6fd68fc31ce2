/*
 * Wraps a reward entry with an icon loader, a number label and a rich-text line, created by name
 * from the UI_LimitActivity package.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
    public class UI_CntGetRewardItem : GComponent
    {
        public GLoader m_itemIcon;
        public GTextField m_number;
        public GRichTextField m_getKeyTxt;
        public const string URL = "ui://icm5cc7s6qmgrbht";

        public static UI_CntGetRewardItem CreateInstance()
        {
            return (UI_CntGetRewardItem)UIPackage.CreateObject("UI_LimitActivity", "CntGetRewardItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The base call must come first so the children exist. Index 0 is skipped, and an
            // index or type mismatch throws InvalidCastException.
            m_itemIcon = (GLoader)GetChildAt(1);
            m_number = (GTextField)GetChildAt(2);
            m_getKeyTxt = (GRichTextField)GetChildAt(3);
        }
    }
}
