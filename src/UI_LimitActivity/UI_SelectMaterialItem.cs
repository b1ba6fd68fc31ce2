/*
 * Binds a material selector row in the UI_LimitActivity package: one controller, an icon button,
 * add and delete buttons, two text fields and a text input. The fields are resolved by child index
 * once the base type has processed the XML.
 */
namespace UI_LimitActivity
{
    public class UI_SelectMaterialItem : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_textCtr;
        public FairyGUI.GButton m_itemIcon;
        public FairyGUI.GButton m_addBtn;
        public FairyGUI.GButton m_delBtn;
        public FairyGUI.GTextField m_itemText;
        public FairyGUI.GTextField m_itemNoMaxText;
        public FairyGUI.GTextInput m_InputNum;
        public const string URL = "ui://icm5cc7ss7r9b5t";

        public static UI_SelectMaterialItem CreateInstance() 
        {
            return (UI_SelectMaterialItem)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "SelectMaterialItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // m_textCtr is the component's first controller.
            m_textCtr = GetControllerAt(0);
            // Children 1 to 5 are bound in a continuous run, so any insertion inside that run
            // shifts every later field.
            m_itemIcon = (FairyGUI.GButton)GetChildAt(1);
            m_addBtn = (FairyGUI.GButton)GetChildAt(2);
            m_delBtn = (FairyGUI.GButton)GetChildAt(3);
            m_itemText = (FairyGUI.GTextField)GetChildAt(4);
            m_itemNoMaxText = (FairyGUI.GTextField)GetChildAt(5);
            // The input is child 7, which skips child 6. It is typed GTextInput, so that child
            // must be an input field, not a plain text field.
            m_InputNum = (FairyGUI.GTextInput)GetChildAt(7);
        }
    }
}
