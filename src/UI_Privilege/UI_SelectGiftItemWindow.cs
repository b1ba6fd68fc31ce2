/*
 * Typed wrapper for the gift item selection window. It caches a mask graph, a title, the gift
 * list, and the close and use buttons after the base class builds its children from XML.
 */
namespace UI_Privilege
{
    using FairyGUI;
    using FairyGUI.Utils;
    
    public class UI_SelectGiftItemWindow : GComponent
    {
        public GGraph m_mask;
        public GTextField m_title1;
        public GList m_giftList;
        public GButton m_closeBtn;
        public GButton m_useBtn;
        public const string URL = "ui://kownytwh8lkfd";
        
        public static UI_SelectGiftItemWindow CreateInstance()
        {
            return ((UI_SelectGiftItemWindow)(UIPackage.CreateObject("UI_Privilege", "SelectGiftItemWindow")));
        }
        
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_mask = ((GGraph)(this.GetChildAt(0)));
            // Children 1 to 3 are not exposed. Each index must follow the editor's child order.
            this.m_title1 = ((GTextField)(this.GetChildAt(4)));
            this.m_giftList = ((GList)(this.GetChildAt(5)));
            this.m_closeBtn = ((GButton)(this.GetChildAt(6)));
            this.m_useBtn = ((GButton)(this.GetChildAt(7)));
        }
    }
}
