/*
 * Typed wrapper for the pet reincarnation front panel in UI_Popup. After the base class builds it
 * from XML, ConstructFromXML caches the m_isShowTips controller, the item list, and a set of
 * buttons. The buttons are m_petGrowState, the m_now fields, m_totalGrowth and m_fighting.
 */
namespace UI_Popup
{
    using FairyGUI;
    using FairyGUI.Utils;
    
    public class UI_PopupPetReincarnationFrontView : GComponent
    {
        public Controller m_isShowTips;
        public GButton m_petGrowState;
        public GButton m_nowLv;
        public GButton m_nowHp;
        public GButton m_nowAtk;
        public GButton m_nowDef;
        public GButton m_nowDex;
        public GButton m_totalGrowth;
        public GList m_itemList;
        public GButton m_fighting;
        public const string URL = "ui://ipdp1w81r85w6i";
        
        public static UI_PopupPetReincarnationFrontView CreateInstance()
        {
            return ((UI_PopupPetReincarnationFrontView)(UIPackage.CreateObject("UI_Popup", "PopupPetReincarnationFrontView")));
        }
        
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_isShowTips = this.GetControllerAt(0);
            // Children 0, 1, 9 and 11 are not exposed. Each cast throws if the child at its index
            // is of another type, so indexes must match the editor's order.
            this.m_petGrowState = ((GButton)(this.GetChildAt(2)));
            this.m_nowLv = ((GButton)(this.GetChildAt(3)));
            this.m_nowHp = ((GButton)(this.GetChildAt(4)));
            this.m_nowAtk = ((GButton)(this.GetChildAt(5)));
            this.m_nowDef = ((GButton)(this.GetChildAt(6)));
            this.m_nowDex = ((GButton)(this.GetChildAt(7)));
            this.m_totalGrowth = ((GButton)(this.GetChildAt(8)));
            this.m_itemList = ((GList)(this.GetChildAt(10)));
            this.m_fighting = ((GButton)(this.GetChildAt(12)));
        }
    }
}
