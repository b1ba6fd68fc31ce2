/*
 * A button for one pet entry with an avatar, name and HP texts, a deposit button, two element
 * buttons, a touch graph and three controllers. All are stored by fixed position after the base
 * layout is built.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_StoreHouse
{
    public class UI_PetPartMessageShow : GButton
    {
        public Controller m_showTypeCon;
        public Controller m_stoStateCon;
        public Controller m_isState;
        public GButton m_PetAvatar;
        public GTextField m_petName;
        public GTextField m_petHp;
        public GButton m_depositButton;
        public UI_elementAttriButton m_enement1;
        public UI_elementAttriButton m_enement2;
        public GGraph m_touch;
        public const string URL = "ui://pp3mctans6qld";

        public static UI_PetPartMessageShow CreateInstance()
        {
            return (UI_PetPartMessageShow)UIPackage.CreateObject("UI_StoreHouse", "PetPartMessageShow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_showTypeCon = GetControllerAt(0);
            m_stoStateCon = GetControllerAt(1);
            // Controller 2 is skipped, so m_isState is the fourth controller (index 3).
            m_isState = GetControllerAt(3);
            m_PetAvatar = (GButton)GetChildAt(1);
            m_petName = (GTextField)GetChildAt(2);
            m_petHp = (GTextField)GetChildAt(5);
            m_depositButton = (GButton)GetChildAt(6);
            // Both element slots are cast to UI_elementAttriButton. That works only if its URL is
            // registered, as UI_StoreHouseBinder.BindAll does, before this button is built.
            m_enement1 = (UI_elementAttriButton)GetChildAt(7);
            m_enement2 = (UI_elementAttriButton)GetChildAt(8);
            m_touch = (GGraph)GetChildAt(14);
        }
    }
}
