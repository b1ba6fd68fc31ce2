/*
 * Binds the collectionRequireItem component of the UI_Shop package to typed fields. CreateInstance
 * has UIPackage build the component by package and item name, then casts it. The fields stay null
 * until ConstructFromXML has run: after the base build, it takes controller 0 and children 0 to 5
 * by position.
 */
namespace UI_Shop
{
    /// <summary>
    /// Binding of the collectionRequireItem component of UI_Shop.
    /// </summary>
    public class UI_collectionRequireItem : FairyGUI.GComponent
    {
        public FairyGUI.GComponent m_equipQualityItem;
        public FairyGUI.GTextField m_level;
        public UI_PetAptitudeTextShopItem m_petAptitudeTextShopItem;
        public FairyGUI.GTextField m_price;
        public FairyGUI.GComponent m_quality;
        public FairyGUI.Controller m_recycleType;
        public FairyGUI.GTextField m_score;
        public const string URL = "ui://u7shq2panixno";

        public static UI_collectionRequireItem CreateInstance()
        {
            return (UI_collectionRequireItem)FairyGUI.UIPackage.CreateObject("UI_Shop", "collectionRequireItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Indices follow the order of children in the component's description. If that order
            // changes, these casts throw or bind the wrong element.
            m_recycleType = GetControllerAt(0);
            m_equipQualityItem = (FairyGUI.GComponent)GetChildAt(0);
            m_level = (FairyGUI.GTextField)GetChildAt(1);
            m_petAptitudeTextShopItem = (UI_PetAptitudeTextShopItem)GetChildAt(2);
            m_price = (FairyGUI.GTextField)GetChildAt(3);
            m_quality = (FairyGUI.GComponent)GetChildAt(4);
            m_score = (FairyGUI.GTextField)GetChildAt(5);
        }
    }
}
