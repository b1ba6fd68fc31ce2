/*
 * Binds the ComposeView component from the UI_Bag package to typed fields. CreateInstance asks
 * FairyGUI to build the object, and FairyGUI then calls ConstructFromXML. That method first lets
 * the base class build the child list, then stores nine children by fixed position so callers can
 * use them without looking them up by name.
 */
namespace UI_Bag
{
    /// <summary>
    /// Binding of the ComposeView component of UI_Bag.
    /// </summary>
    public class UI_ComposeView : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_composeBtn;
        public FairyGUI.GList m_composeItemList;
        public FairyGUI.GList m_composeMatList;
        public FairyGUI.GTextField m_composeRaceText;
        public FairyGUI.GTree m_menuList;
        public FairyGUI.GButton m_oenKeyBtn;
        public FairyGUI.GButton m_oneKeycomposeBtn;
        public UI_Public.UI_ItemPublicFrame m_targetItem;
        public FairyGUI.GTextField m_targetItemName;
        public const string URL = "ui://5iorjarhnk2lr";

        public static UI_ComposeView CreateInstance()
        {
            // The cast succeeds only if the created object is this class, which needs this item's
            // URL registered as its extension before the call; otherwise it throws
            // InvalidCastException.
            return (UI_ComposeView)FairyGUI.UIPackage.CreateObject("UI_Bag", "ComposeView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Indices 0 to 8 must match the child order in the package. If children are reordered,
            // a cast throws, or a field of the same type silently gets a different child.
            m_composeBtn = (FairyGUI.GButton)GetChildAt(0);
            m_composeItemList = (FairyGUI.GList)GetChildAt(1);
            m_composeMatList = (FairyGUI.GList)GetChildAt(2);
            m_composeRaceText = (FairyGUI.GTextField)GetChildAt(3);
            m_menuList = (FairyGUI.GTree)GetChildAt(4);
            m_oenKeyBtn = (FairyGUI.GButton)GetChildAt(5);
            m_oneKeycomposeBtn = (FairyGUI.GButton)GetChildAt(6);
            m_targetItem = (UI_Public.UI_ItemPublicFrame)GetChildAt(7);
            m_targetItemName = (FairyGUI.GTextField)GetChildAt(8);
        }
    }
}
