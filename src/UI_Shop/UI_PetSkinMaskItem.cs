/*
 * Binds the PetSkinMaskItem of UI_Shop: a model container, a nickname text and two controllers for
 * having the skin and owning the pet.
 */
namespace UI_Shop
{
    /// <summary>
    /// Binding of the PetSkinMaskItem component of UI_Shop.
    /// </summary>
    public class UI_PetSkinMaskItem : FairyGUI.GComponent
    {
        public FairyGUI.GComponent m_cnt_model;
        public FairyGUI.Controller m_haveOrNot;
        public FairyGUI.Controller m_isOwnPet;
        public FairyGUI.GTextField m_skinNickname_txt;
        public const string URL = "ui://u7shq2pan6dpj";

        public static UI_PetSkinMaskItem CreateInstance()
        {
            return (UI_PetSkinMaskItem)FairyGUI.UIPackage.CreateObject("UI_Shop", "PetSkinMaskItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Both controllers are read by index after the base construction builds them, in this
            // order.
            m_haveOrNot = GetControllerAt(0);
            m_isOwnPet = GetControllerAt(1);
            m_cnt_model = (FairyGUI.GComponent)GetChildAt(0);
            m_skinNickname_txt = (FairyGUI.GTextField)GetChildAt(1);
        }
    }
}
