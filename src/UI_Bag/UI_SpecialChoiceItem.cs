/*
 * Binds a slider row with a controller, a slider, add, subtract and reset buttons, and title and
 * number text fields. Unlike the button-based items, it binds controller 0 and every child from
 * index 1 to 6.
 */
using FairyGUI;

namespace UI_Bag {
    public class UI_SpecialChoiceItem : GComponent {
        public Controller m_c1;
        public GSlider m_soundVoice;
        public GButton m_addBtn;
        public GButton m_subBtn;
        public GButton m_resetBtn;
        public GTextField m_title;
        public GTextField m_number;
        public const string URL = "ui://5iorjarhv0i5ax";

        public static UI_SpecialChoiceItem CreateInstance() {
            return (UI_SpecialChoiceItem)UIPackage.CreateObject("UI_Bag", "SpecialChoiceItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) {
            base.ConstructFromXML(xml);

            // Controller 0 is bound here because this class derives from GComponent, not GButton,
            // so no index is skipped.
            m_c1 = GetControllerAt(0);
            m_soundVoice = (GSlider)GetChildAt(1);
            m_addBtn = (GButton)GetChildAt(2);
            m_subBtn = (GButton)GetChildAt(3);
            m_resetBtn = (GButton)GetChildAt(4);
            m_title = (GTextField)GetChildAt(5);
            m_number = (GTextField)GetChildAt(6);
        }
    }
}
