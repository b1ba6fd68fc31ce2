/*
 * Binds the PetAptitudeTextShopItem of UI_Shop, which exposes only a level controller at index 0
 * for callers to switch the displayed aptitude; it has no bound children.
 */
namespace UI_Shop
{
    /// <summary>
    /// Binding of the PetAptitudeTextShopItem component of UI_Shop.
    /// </summary>
    public class UI_PetAptitudeTextShopItem : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_levelCon;
        public const string URL = "ui://u7shq2pan2u3u";

        public static UI_PetAptitudeTextShopItem CreateInstance()
        {
            return (UI_PetAptitudeTextShopItem)FairyGUI.UIPackage.CreateObject("UI_Shop", "PetAptitudeTextShopItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_levelCon = GetControllerAt(0);
        }
    }
}
