/*
 * Typed wrapper for the gift selection view. It exposes its time text at child 3 and its gift list
 * at child 5 once the base class has built them from XML. The other children are not cached.
 */
namespace UI_Privilege
{
    using FairyGUI;
    using FairyGUI.Utils;
    
    public class UI_SelectGiftView : GComponent
    {
        public GTextField m_time;
        public GList m_giftList;
        public const string URL = "ui://kownytwh8lkfc";
        
        public static UI_SelectGiftView CreateInstance()
        {
            return ((UI_SelectGiftView)(UIPackage.CreateObject("UI_Privilege", "SelectGiftView")));
        }
        
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_time = ((GTextField)(this.GetChildAt(3)));
            this.m_giftList = ((GList)(this.GetChildAt(5)));
        }
    }
}
