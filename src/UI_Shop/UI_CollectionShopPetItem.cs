/*
 * Binds the CollectionShopPetItem of UI_Shop as a GButton subclass, so a list entry is itself
 * clickable. It binds an avatar button, a grade button, a state controller, an aptitude item, the
 * name, a power text and a property list. The package component must be a button for this class to
 * fit.
 */
namespace UI_Shop
{
    /// <summary>
    /// Binding of the CollectionShopPetItem component of UI_Shop.
    /// </summary>
    public class UI_CollectionShopPetItem : FairyGUI.GButton
    {
        public FairyGUI.GButton m_PetAvatar;
        public FairyGUI.GTextField m_fightText;
        public FairyGUI.GButton m_gradeButton;
        public FairyGUI.Controller m_isStateCon;
        public FairyGUI.GComponent m_petAptitudeTextItem;
        public FairyGUI.GTextField m_petName;
        public FairyGUI.GList m_petNewPropertyItemList;
        public const string URL = "ui://u7shq2panvs3x";

        public static UI_CollectionShopPetItem CreateInstance()
        {
            return (UI_CollectionShopPetItem)FairyGUI.UIPackage.CreateObject("UI_Shop", "CollectionShopPetItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_isStateCon = GetControllerAt(0);
            // Six children at indexes 0 to 5 in declaration order; the aptitude item is only a
            // plain component here.
            m_PetAvatar = (FairyGUI.GButton)GetChildAt(0);
            m_fightText = (FairyGUI.GTextField)GetChildAt(1);
            m_gradeButton = (FairyGUI.GButton)GetChildAt(2);
            m_petAptitudeTextItem = (FairyGUI.GComponent)GetChildAt(3);
            m_petName = (FairyGUI.GTextField)GetChildAt(4);
            m_petNewPropertyItemList = (FairyGUI.GList)GetChildAt(5);
        }
    }
}
