/*
 * Wraps one record entry whose only bound child is a GRichTextField at index 1, cached after the
 * base construction runs.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
    public class UI_CntRecord : GComponent
    {
        public GRichTextField m_txt_content;
        public const string URL = "ui://8o8xze5qiowc14";

        public static UI_CntRecord CreateInstance()
        {
            return (UI_CntRecord)UIPackage.CreateObject("UI_Auction", "CntRecord");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 is skipped. If the layout moves the text field, this cast throws during
            // construction.
            m_txt_content = (GRichTextField)GetChildAt(1);
        }
    }
}
