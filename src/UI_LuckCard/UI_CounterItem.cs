/*
 * Quantity counter with count and title texts and with add and delete buttons;
 * UI_LuckCardStoreWindow holds one as m_guantity.
 */
namespace UI_LuckCard
{
    public class UI_CounterItem : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_count;
        public FairyGUI.GTextField m_title;
        public FairyGUI.GButton m_addBtn;
        public FairyGUI.GButton m_delBtn;
        public const string URL = "ui://8zj8s8drfhg678";

        public static UI_CounterItem CreateInstance()
        {
            return (UI_CounterItem)FairyGUI.UIPackage.CreateObject("UI_LuckCard", "CounterItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Child index 0 is not bound; the four fields map to indexes 1 through 4.
            m_count = (FairyGUI.GTextField)GetChildAt(1);
            m_title = (FairyGUI.GTextField)GetChildAt(2);
            m_addBtn = (FairyGUI.GButton)GetChildAt(3);
            m_delBtn = (FairyGUI.GButton)GetChildAt(4);
        }
    }
}
