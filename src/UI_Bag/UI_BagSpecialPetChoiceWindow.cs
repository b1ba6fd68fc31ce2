/*
 * Binds BagSpecialPetChoiceWindow: ConstructFromXML takes seven children by position into typed
 * fields, including a nested UI_CounterItem. CreateInstance builds the window from the UI_Bag
 * package.
 */
namespace UI_Bag
{
    /// <summary>
    /// Binding of the BagSpecialPetChoiceWindow component of UI_Bag.
    /// </summary>
    public class UI_BagSpecialPetChoiceWindow : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_addBtn;
        public FairyGUI.GButton m_closeBtn;
        public UI_CounterItem m_counterItem;
        public FairyGUI.GButton m_delBtn;
        public FairyGUI.GList m_list;
        public FairyGUI.GButton m_resetBtn;
        public FairyGUI.GButton m_sureBtn;
        public const string URL = "ui://5iorjarhnqi4y";

        public static UI_BagSpecialPetChoiceWindow CreateInstance()
        {
            return (UI_BagSpecialPetChoiceWindow)FairyGUI.UIPackage.CreateObject("UI_Bag", "BagSpecialPetChoiceWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Indices follow the package's child order, 0 to 6.
            m_addBtn = (FairyGUI.GButton)GetChildAt(0);
            m_closeBtn = (FairyGUI.GButton)GetChildAt(1);
            // This cast needs the child's item mapped to UI_CounterItem by UI_BagBinder; a plain
            // GComponent here throws InvalidCastException when the window is constructed.
            m_counterItem = (UI_CounterItem)GetChildAt(2);
            m_delBtn = (FairyGUI.GButton)GetChildAt(3);
            m_list = (FairyGUI.GList)GetChildAt(4);
            m_resetBtn = (FairyGUI.GButton)GetChildAt(5);
            m_sureBtn = (FairyGUI.GButton)GetChildAt(6);
        }
    }
}
