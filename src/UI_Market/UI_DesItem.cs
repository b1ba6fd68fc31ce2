/*
 * Wraps the DesItem label, whose first child is a rich text field bound as m_selectItemDes.
 * UI_MarketWindow embeds this type at its child index 24.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Market
{
    public class UI_DesItem : GLabel
    {
        public GRichTextField m_selectItemDes;
        public const string URL = "ui://tibdx10agouad";

        public static UI_DesItem CreateInstance()
        {
            return (UI_DesItem)UIPackage.CreateObject("UI_Market", "DesItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_selectItemDes = (GRichTextField)GetChildAt(0);
        }
    }
}
