/*
 * Binds a window component's three controllers and 25 children to typed fields. CreateInstance
 * creates the package item, which comes back as this class because BindAll registered URL.
 * ConstructFromXML then caches each controller and child by index after FairyGUI has built them.
 */
using FairyGUI;
namespace UI_Pet
{
    public class UI_PetDetailsPopUpNewWindow : GComponent
    {
        public Controller m_isShowSend;
        public Controller m_isMM;
        public Controller m_ctrl_attri;
        public GButton m_bg;
        public GTextField m_petName;
        public GButton m_gradeButton;
        public GComponent m_petModel;
        public GRichTextField m_fighting;
        public GTextField m_petLevel;
        public GList m_natureList;
        public GComponent m_petAptitudeTextItem;
        public GTextField m_attriName;
        public GButton m_rightButton;
        public GButton m_leftButton;
        public GButton m_bindState;
        public GTextField m_playerName;
        public GButton m_previousName;
        public GTextField m_lingShiText;
        public GList m_mmFairyStoneItemList;
        public GButton m_petSafetyLock;
        public GList m_list_runeStar;
        public GList m_list_attrisPanel;
        public GList m_baseAttriList;
        public GList m_attri1;
        public GList m_attri2;
        public GList m_petSkillList;
        public GTextField m_sendPetName;
        public GButton m_sendButton;
        public const string URL = "ui://cgim7o6ccc39bf2";
        public static UI_PetDetailsPopUpNewWindow CreateInstance()
        {
            return (UI_PetDetailsPopUpNewWindow)UIPackage.CreateObject("UI_Pet", "PetDetailsPopUpNewWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers are numbered apart from children, so controller 0 and child 0 are
            // unrelated. Their indices follow the controller order in the layout.
            m_isShowSend = GetControllerAt(0);
            m_isMM = GetControllerAt(1);
            m_ctrl_attri = GetControllerAt(2);
            // Positions 0, 2, 3, 7, 9, 12, 21, 24, 27 to 31, 35 and 37 to 41 get no field but
            // still count. Adding or removing one of them before a bound child shifts every later
            // index.
            m_bg = (GButton)GetChildAt(1);
            m_petName = (GTextField)GetChildAt(4);
            m_gradeButton = (GButton)GetChildAt(5);
            m_petModel = (GComponent)GetChildAt(6);
            // This child is cast to GRichTextField rather than GTextField, so the child at 8 must
            // be a rich text field in the layout or the cast throws.
            m_fighting = (GRichTextField)GetChildAt(8);
            m_petLevel = (GTextField)GetChildAt(10);
            m_natureList = (GList)GetChildAt(11);
            m_petAptitudeTextItem = (GComponent)GetChildAt(13);
            m_attriName = (GTextField)GetChildAt(14);
            m_rightButton = (GButton)GetChildAt(15);
            m_leftButton = (GButton)GetChildAt(16);
            m_bindState = (GButton)GetChildAt(17);
            m_playerName = (GTextField)GetChildAt(18);
            m_previousName = (GButton)GetChildAt(19);
            m_lingShiText = (GTextField)GetChildAt(20);
            m_mmFairyStoneItemList = (GList)GetChildAt(22);
            m_petSafetyLock = (GButton)GetChildAt(23);
            m_list_runeStar = (GList)GetChildAt(25);
            m_list_attrisPanel = (GList)GetChildAt(26);
            m_baseAttriList = (GList)GetChildAt(32);
            m_attri1 = (GList)GetChildAt(33);
            m_attri2 = (GList)GetChildAt(34);
            m_petSkillList = (GList)GetChildAt(36);
            // Indices 42 and 43 are the highest bound here. A layout with fewer than 44 children
            // makes GetChildAt throw before the cast is reached.
            m_sendPetName = (GTextField)GetChildAt(42);
            m_sendButton = (GButton)GetChildAt(43);
        }
    }
}
