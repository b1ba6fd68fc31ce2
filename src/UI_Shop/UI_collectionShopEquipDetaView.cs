/*
 * Binds the collectionShopEquipDetaView component of UI_Shop, whose children include a gem view
 * typed from the UI_Auction package. CreateInstance builds it through UIPackage. ConstructFromXML
 * first lets the base build the content, then fills the controller and the eight child fields by
 * position, so they are null before it runs.
 */
namespace UI_Shop
{
    /// <summary>
    /// Binding of the collectionShopEquipDetaView component of UI_Shop.
    /// </summary>
    public class UI_collectionShopEquipDetaView : FairyGUI.GComponent
    {
        public FairyGUI.GLabel m_desText;
        public FairyGUI.GComponent m_equipQualityItem;
        public UI_Auction.UI_GemMessageView m_gemView;
        public FairyGUI.Controller m_isShowGem;
        public FairyGUI.GComponent m_item;
        public FairyGUI.GTextField m_name;
        public FairyGUI.GTextField m_nowDesc;
        public FairyGUI.GTextField m_peculiarityText;
        public FairyGUI.GTextField m_scoreText;
        public const string URL = "ui://u7shq2pan0bo8";

        public static UI_collectionShopEquipDetaView CreateInstance()
        {
            return (UI_collectionShopEquipDetaView)FairyGUI.UIPackage.CreateObject("UI_Shop", "collectionShopEquipDetaView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_isShowGem = GetControllerAt(0);
            m_desText = (FairyGUI.GLabel)GetChildAt(0);
            m_equipQualityItem = (FairyGUI.GComponent)GetChildAt(1);
            // This cast only succeeds if the object built for child 2 is of the UI_Auction binding
            // class; a plain GComponent there throws InvalidCastException.
            m_gemView = (UI_Auction.UI_GemMessageView)GetChildAt(2);
            m_item = (FairyGUI.GComponent)GetChildAt(3);
            m_name = (FairyGUI.GTextField)GetChildAt(4);
            m_nowDesc = (FairyGUI.GTextField)GetChildAt(5);
            m_peculiarityText = (FairyGUI.GTextField)GetChildAt(6);
            m_scoreText = (FairyGUI.GTextField)GetChildAt(7);
        }
    }
}
