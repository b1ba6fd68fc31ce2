/*
 * Binds the Counter component of UI_Shop: an add button, a text input holding the count and a
 * delete button. The shop views use it as their quantity selector.
 */
namespace UI_Shop
{
    /// <summary>
    /// Binding of the Counter component of UI_Shop.
    /// </summary>
    public class UI_Counter : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_addBtn;
        public FairyGUI.GTextInput m_count;
        public FairyGUI.GButton m_delBtn;
        public const string URL = "ui://u7shq2pankgbu";

        public static UI_Counter CreateInstance()
        {
            return (UI_Counter)FairyGUI.UIPackage.CreateObject("UI_Shop", "Counter");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The input sits between the two buttons at index 1, and a layout change that moves it
            // breaks these casts.
            m_addBtn = (FairyGUI.GButton)GetChildAt(0);
            m_count = (FairyGUI.GTextInput)GetChildAt(1);
            m_delBtn = (FairyGUI.GButton)GetChildAt(2);
        }
    }
}
