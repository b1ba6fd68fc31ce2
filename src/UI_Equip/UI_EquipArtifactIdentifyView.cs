/*
 * Binds the EquipArtifactIdentifyView item of the UI_Equip package to typed fields, so callers
 * reach its lists, loaders, text fields, buttons and two controllers by name. FairyGUI creates the
 * object and calls ConstructFromXML, and the override then picks each part out by its position.
 * CreateInstance returns this type only after UI_EquipBinder.BindAll has mapped URL to this class.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the EquipArtifactIdentifyView component of UI_Equip.
    /// </summary>
    public class UI_EquipArtifactIdentifyView : FairyGUI.GComponent
    {
        public FairyGUI.GList m_bagList;
        public FairyGUI.GList m_getAwardList;
        public FairyGUI.Controller m_iconAni;
        public FairyGUI.GLoader m_identifyIcon1;
        public FairyGUI.GLoader m_identifyIcon2;
        public FairyGUI.GTextField m_identifyNum;
        public FairyGUI.GTextField m_identifyNum1;
        public FairyGUI.GTextField m_identifyNum2;
        public FairyGUI.GButton m_identifyOneButton;
        public FairyGUI.GButton m_identifyTenButton;
        public FairyGUI.Controller m_isEffective;
        public FairyGUI.GLoader m_itemIcon;
        public FairyGUI.GMovieClip m_itemIconAni;
        public FairyGUI.GTextField m_itemNum;
        public FairyGUI.GTextField m_minimumNum;
        public FairyGUI.GButton m_okButton;
        public FairyGUI.GButton m_tipsButton;
        /// <summary>
        /// Key under which UI_EquipBinder registers this class; it must equal the package item's
        /// URL, or FairyGUI creates a plain GComponent instead of this class.
        /// </summary>
        public const string URL = "ui://q3eqp8vxnyhz9";

        public static UI_EquipArtifactIdentifyView CreateInstance()
        {
            // Throws InvalidCastException if the extension was not registered before this call,
            // because the created object is then a base GComponent.
            return (UI_EquipArtifactIdentifyView)FairyGUI.UIPackage.CreateObject("UI_Equip", "EquipArtifactIdentifyView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers and children have separate index spaces, so controller 0 and child 0 are
            // unrelated. Both orders follow the layout, not the order of the field declarations
            // above.
            m_iconAni = GetControllerAt(0);
            m_isEffective = GetControllerAt(1);
            m_bagList = (FairyGUI.GList)GetChildAt(0);
            m_getAwardList = (FairyGUI.GList)GetChildAt(1);
            m_identifyIcon1 = (FairyGUI.GLoader)GetChildAt(2);
            m_identifyIcon2 = (FairyGUI.GLoader)GetChildAt(3);
            m_identifyNum = (FairyGUI.GTextField)GetChildAt(4);
            m_identifyNum1 = (FairyGUI.GTextField)GetChildAt(5);
            m_identifyNum2 = (FairyGUI.GTextField)GetChildAt(6);
            m_identifyOneButton = (FairyGUI.GButton)GetChildAt(7);
            m_identifyTenButton = (FairyGUI.GButton)GetChildAt(8);
            m_itemIcon = (FairyGUI.GLoader)GetChildAt(9);
            m_itemIconAni = (FairyGUI.GMovieClip)GetChildAt(10);
            m_itemNum = (FairyGUI.GTextField)GetChildAt(11);
            m_minimumNum = (FairyGUI.GTextField)GetChildAt(12);
            m_okButton = (FairyGUI.GButton)GetChildAt(13);
            m_tipsButton = (FairyGUI.GButton)GetChildAt(14);
        }
    }
}
