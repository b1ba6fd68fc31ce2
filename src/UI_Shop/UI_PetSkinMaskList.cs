/*
 * Binds the PetSkinMaskList of UI_Shop: the pet shop list and a controller, named for whether the
 * list has entries, which callers set themselves.
 */
namespace UI_Shop
{
    /// <summary>
    /// Binding of the PetSkinMaskList component of UI_Shop.
    /// </summary>
    public class UI_PetSkinMaskList : FairyGUI.GComponent
    {
        public FairyGUI.GList m_petShopList;
        public FairyGUI.Controller m_isListGreatterThan0;
        public const string URL = "ui://u7shq2pany0d7";

        public static UI_PetSkinMaskList CreateInstance()
        {
            return (UI_PetSkinMaskList)FairyGUI.UIPackage.CreateObject("UI_Shop", "PetSkinMaskList");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller index 0 and child index 0 are separate sequences.
            m_isListGreatterThan0 = GetControllerAt(0);
            m_petShopList = (FairyGUI.GList)GetChildAt(0);
        }
    }
}
