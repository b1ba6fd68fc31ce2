/*
 * Binds a use-item tips window with a visibility controller at index 0, a background button, a bag
 * list, and a target icon, name, rich text and description label. It also binds a select button.
 */
using FairyGUI;

namespace UI_Bag {
    public class UI_UseItemTipsNewWindow : GComponent {
        public Controller m_isShowItemCon;
        public GButton m_bg;
        public GList m_bagList;
        public GButton m_selectTargetIcon;
        public GTextField m_targetName;
        public GRichTextField m_targetText;
        public GLabel m_targetDes;
        public GButton m_selectBtn;
        public const string URL = "ui://5iorjarhcc39b2g";

        public static UI_UseItemTipsNewWindow CreateInstance() {
            return (UI_UseItemTipsNewWindow)UIPackage.CreateObject("UI_Bag", "UseItemTipsNewWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) {
            base.ConstructFromXML(xml);

            m_isShowItemCon = GetControllerAt(0);
            m_bg = (GButton)GetChildAt(1);
            m_bagList = (GList)GetChildAt(3);
            m_selectTargetIcon = (GButton)GetChildAt(5);
            m_targetName = (GTextField)GetChildAt(6);
            m_targetText = (GRichTextField)GetChildAt(7);
            m_targetDes = (GLabel)GetChildAt(8);
            // Children 9 to 13 are left unbound, so the select button sits at index 14. Adding a
            // child anywhere earlier in the layout shifts this index.
            m_selectBtn = (GButton)GetChildAt(14);
        }
    }
}
