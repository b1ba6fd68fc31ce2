/*
 * Wraps the AuctionCom resource of UI_Family, which is built as a button, and exposes its state
 * controller, a bid button, an item name, floor and current price labels, an item slot and a time
 * label. CreateInstance creates the resource and casts it to this class, then ConstructFromXML
 * binds the fields.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Family
{
    public class UI_AuctionCom : GButton
    {
        public Controller m_stateCtr;
        public GButton m_auctionBtn;
        public GTextField m_itemName;
        public GTextField m_floorPrice;
        public GTextField m_currentPrice;
        public GButton m_auctionItem;
        public GTextField m_timeText;

        public const string URL = "ui://afk6ipzjv8dl4h";

        public static UI_AuctionCom CreateInstance()
        {
            return (UI_AuctionCom)UIPackage.CreateObject("UI_Family", "AuctionCom");
        }

        public override void ConstructFromXML(XML xml)
        {
            // The button's own setup in the base class runs before any field is bound.
            base.ConstructFromXML(xml);

            m_stateCtr = GetControllerAt(0);
            m_auctionBtn = (GButton)GetChildAt(1);
            m_itemName = (GTextField)GetChildAt(2);
            m_floorPrice = (GTextField)GetChildAt(3);
            m_currentPrice = (GTextField)GetChildAt(4);
            m_auctionItem = (GButton)GetChildAt(5);
            m_timeText = (GTextField)GetChildAt(6);
        }
    }
}
