/*
 * Binds the RoleSkinMaskList of UI_Shop, whose single list is child 0; UI_ShopWindow places two of
 * these components side by side for the mask and aura pages.
 */
namespace UI_Shop
{
    /// <summary>
    /// Binding of the RoleSkinMaskList component of UI_Shop.
    /// </summary>
    public class UI_RoleSkinMaskList : FairyGUI.GComponent
    {
        public FairyGUI.GList m_roleShopList;
        public const string URL = "ui://u7shq2panz0nq";

        public static UI_RoleSkinMaskList CreateInstance()
        {
            return (UI_RoleSkinMaskList)FairyGUI.UIPackage.CreateObject("UI_Shop", "RoleSkinMaskList");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_roleShopList = (FairyGUI.GList)GetChildAt(0);
        }
    }
}
