/*
 * A button for one pet entry. After the base layout is built, it binds four controllers plus an
 * avatar, name and level texts, a property list, a deposit button and a touch graph by fixed
 * position.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_StoreHouse
{
    public class UI_petStoreHouseItem : GButton
    {
        public Controller m_isStateCon;
        public Controller m_showTypeCon;
        public Controller m_stoStateCon;
        public Controller m_isFamilyPet;
        public GButton m_PetAvatar;
        public GTextField m_petName;
        public GTextField m_level;
        public GList m_petNewPropertyItemList;
        public GButton m_depositButton;
        public GGraph m_touch;
        public const string URL = "ui://pp3mctancc39i";

        public static UI_petStoreHouseItem CreateInstance()
        {
            return (UI_petStoreHouseItem)UIPackage.CreateObject("UI_StoreHouse", "petStoreHouseItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers 1–4 are bound and 0 is not. Because all are Controller, reordering them
            // in the layout swaps their meaning silently rather than throwing.
            m_isStateCon = GetControllerAt(1);
            m_showTypeCon = GetControllerAt(2);
            m_stoStateCon = GetControllerAt(3);
            m_isFamilyPet = GetControllerAt(4);
            m_PetAvatar = (GButton)GetChildAt(1);
            m_petName = (GTextField)GetChildAt(2);
            m_level = (GTextField)GetChildAt(3);
            // Children 5 and 7 stay unbound, so indices 6 and 8 depend on those children staying
            // in place.
            m_petNewPropertyItemList = (GList)GetChildAt(4);
            m_depositButton = (GButton)GetChildAt(6);
            m_touch = (GGraph)GetChildAt(8);
        }
    }
}
