/*
 * Binds the single text field of the lottery package's BuyTextItem component to m_title once
 * FairyGUI has built the component's children from the package XML.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LuckLottery
{
    public class UI_BuyTextItem : GComponent
    {
        public GTextField m_title;

        public const string URL = "ui://sw2uy3g3zdmjd";

        public static UI_BuyTextItem CreateInstance()
        {
            return (UI_BuyTextItem)UIPackage.CreateObject("UI_LuckLottery", "BuyTextItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_title = (GTextField)GetChildAt(0);
        }
    }
}
