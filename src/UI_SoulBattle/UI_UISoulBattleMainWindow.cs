/*
 * Binds the UISoulBattleMainWindow component of the UI_SoulBattle package. CreateInstance builds
 * it through UIPackage. ConstructFromXML, after the base build, takes three controllers and ten
 * children by position, so every field is null until it has run and the window must be created
 * before its buttons or lists are touched.
 */
namespace UI_SoulBattle
{
    /// <summary>
    /// Binding of the UISoulBattleMainWindow component of UI_SoulBattle.
    /// </summary>
    public class UI_UISoulBattleMainWindow : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_c1;
        public FairyGUI.Controller m_state;
        public FairyGUI.Controller m_show;
        public FairyGUI.GList m_list_progress;
        public FairyGUI.GButton m_closeBtn;
        public FairyGUI.GButton m_tipsButton;
        public FairyGUI.GButton m_btn_abandon;
        public FairyGUI.GButton m_btn_match;
        public FairyGUI.GButton m_btn_equip;
        public FairyGUI.GButton m_btn_pet;
        public UI_BtnShow m_btn_showTips;
        public FairyGUI.GButton m_btn_join;
        public FairyGUI.GList m_list_report;
        public const string URL = "ui://elpoh1k1ta180";

        public static UI_UISoulBattleMainWindow CreateInstance()
        {
            return (UI_UISoulBattleMainWindow)FairyGUI.UIPackage.CreateObject("UI_SoulBattle", "UISoulBattleMainWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers and children are counted separately, so both start at index 0, and each
            // follows its own order in the description.
            m_c1 = GetControllerAt(0);
            m_state = GetControllerAt(1);
            m_show = GetControllerAt(2);
            m_list_progress = (FairyGUI.GList)GetChildAt(0);
            m_closeBtn = (FairyGUI.GButton)GetChildAt(1);
            m_tipsButton = (FairyGUI.GButton)GetChildAt(2);
            m_btn_abandon = (FairyGUI.GButton)GetChildAt(3);
            m_btn_match = (FairyGUI.GButton)GetChildAt(4);
            m_btn_equip = (FairyGUI.GButton)GetChildAt(5);
            m_btn_pet = (FairyGUI.GButton)GetChildAt(6);
            // Child 7 must be built as the UI_BtnShow binding class, or this cast throws
            // InvalidCastException.
            m_btn_showTips = (UI_BtnShow)GetChildAt(7);
            m_btn_join = (FairyGUI.GButton)GetChildAt(8);
            m_list_report = (FairyGUI.GList)GetChildAt(9);
        }
    }
}
