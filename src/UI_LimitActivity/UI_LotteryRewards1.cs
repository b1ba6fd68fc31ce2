/*
 * Gives callers typed access to sixteen item bubbles at the start of the LotteryRewards1 layout in
 * the UI_LimitActivity package. It follows the same pattern as UI_LotteryRewards but has two more
 * slots. CreateInstance builds the object from the package, and ConstructFromXML then binds each
 * field to a child by fixed position.
 */
namespace UI_LimitActivity
{
    public class UI_LotteryRewards1 : FairyGUI.GComponent
    {
        /// <summary>
        /// m_item_0 through m_item_15 correspond to children 0 through 15 with no gaps; for
        /// example, m_item_15 is the sixteenth child.
        /// </summary>
        public UI_ItemBubble m_item_0;
        public UI_ItemBubble m_item_1;
        public UI_ItemBubble m_item_2;
        public UI_ItemBubble m_item_3;
        public UI_ItemBubble m_item_4;
        public UI_ItemBubble m_item_5;
        public UI_ItemBubble m_item_6;
        public UI_ItemBubble m_item_7;
        public UI_ItemBubble m_item_8;
        public UI_ItemBubble m_item_9;
        public UI_ItemBubble m_item_10;
        public UI_ItemBubble m_item_11;
        public UI_ItemBubble m_item_12;
        public UI_ItemBubble m_item_13;
        public UI_ItemBubble m_item_14;
        public UI_ItemBubble m_item_15;
        public const string URL = "ui://icm5cc7s6qmgrbho";
        /// <summary>
        /// The explicit cast succeeds only when the package item is mapped to this class; any other
        /// GObject type makes it throw InvalidCastException.
        /// </summary>
        public static UI_LotteryRewards1 CreateInstance() 
        {
            return (UI_LotteryRewards1)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "LotteryRewards1");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // The bindings depend only on child order, not names, so reordering the first sixteen
            // children in the layout silently swaps which bubble each field points at.
            m_item_0 = (UI_ItemBubble)GetChildAt(0);
            m_item_1 = (UI_ItemBubble)GetChildAt(1);
            m_item_2 = (UI_ItemBubble)GetChildAt(2);
            m_item_3 = (UI_ItemBubble)GetChildAt(3);
            m_item_4 = (UI_ItemBubble)GetChildAt(4);
            m_item_5 = (UI_ItemBubble)GetChildAt(5);
            m_item_6 = (UI_ItemBubble)GetChildAt(6);
            m_item_7 = (UI_ItemBubble)GetChildAt(7);
            m_item_8 = (UI_ItemBubble)GetChildAt(8);
            m_item_9 = (UI_ItemBubble)GetChildAt(9);
            m_item_10 = (UI_ItemBubble)GetChildAt(10);
            m_item_11 = (UI_ItemBubble)GetChildAt(11);
            m_item_12 = (UI_ItemBubble)GetChildAt(12);
            m_item_13 = (UI_ItemBubble)GetChildAt(13);
            m_item_14 = (UI_ItemBubble)GetChildAt(14);
            m_item_15 = (UI_ItemBubble)GetChildAt(15);
        }
    }
}
