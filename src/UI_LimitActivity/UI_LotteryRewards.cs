/*
 * Gives callers typed access to fourteen item bubbles that sit at the start of a reward layout in
 * the UI_LimitActivity package. CreateInstance asks UIPackage.CreateObject for the LotteryRewards
 * item. ConstructFromXML then fills every field from the component's own children, so the fields
 * stay null until construction has run.
 */
namespace UI_LimitActivity
{
    public class UI_LotteryRewards:FairyGUI.GComponent
    {
        /// <summary>
        /// Slots m_item_0 to m_item_13 map one to one onto children 0 to 13 in that order, so
        /// m_item_5 is the sixth child of the layout.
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
        public const string URL = "ui://icm5cc7sdiyvrbav";
        public static UI_LotteryRewards CreateInstance()
        {
            return (UI_LotteryRewards)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "LotteryRewards");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // Each cast needs the child at that index to be a UI_ItemBubble. If the layout has
            // fewer than fourteen children, or another type sits in one of those slots,
            // construction fails at that line.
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
        }
    }
}
