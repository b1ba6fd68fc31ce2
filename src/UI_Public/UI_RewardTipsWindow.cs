/*
 * Binds a component from the UI_Public package to typed fields. CreateInstance builds it by
 * package and resource name, and construction then runs ConstructFromXML, which caches one
 * controller, ten children and one transition by position. The fields stay null until that method
 * has run.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_RewardTipsWindow : GComponent
    {
        
        public Controller m_showTypeCon;
        
        public GGraph m_back;
        
        public UI_ItemPublicFrame m_item;
        
        public GTextField m_itemDesc;
        
        public GTextField m_itemName;
        
        public GTextField m_itemNum;
        
        public GTextField m_petName;
        
        public UI_GradeButton m_petQuity;
        
        public UI_ComModel m_petModel;
        
        public GList m_natureList;
        
        public GGroup m_Congratulations;
        
        public Transition m_ani;
        
        public const string URL = "ui://h3h6a5f0g9x16n";
        
        public static UI_RewardTipsWindow CreateInstance()
        {
            // The cast throws InvalidCastException if the resource yields another component type.
            return ((UI_RewardTipsWindow)(UIPackage.CreateObject("UI_Public", "RewardTipsWindow")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // Base construction must come first, since it builds the children, controllers and
            // transitions indexed below.
            base.ConstructFromXML(xml);
            this.m_showTypeCon = this.GetControllerAt(0);
            this.m_back = ((GGraph)(this.GetChildAt(0)));
            // Positions 1 to 4, 6, 7, 9, 11, 13, 14 and 19 get no field, and reordering the
            // children breaks these bindings.
            this.m_item = ((UI_ItemPublicFrame)(this.GetChildAt(5)));
            this.m_itemDesc = ((GTextField)(this.GetChildAt(8)));
            this.m_itemName = ((GTextField)(this.GetChildAt(10)));
            this.m_itemNum = ((GTextField)(this.GetChildAt(12)));
            this.m_petName = ((GTextField)(this.GetChildAt(15)));
            this.m_petQuity = ((UI_GradeButton)(this.GetChildAt(16)));
            this.m_petModel = ((UI_ComModel)(this.GetChildAt(17)));
            this.m_natureList = ((GList)(this.GetChildAt(18)));
            this.m_Congratulations = ((GGroup)(this.GetChildAt(20)));
            this.m_ani = this.GetTransitionAt(0);
        }
    }
}
