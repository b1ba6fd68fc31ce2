/*
 * Binds an item-description view with three controllers, a target icon button, text fields for
 * name, text, selection count and peculiarity, a rich text score, a description component, a
 * progress bar and a quality list. Controllers and children are bound by separate index sequences.
 * Controller indices 0 to 2 are independent of the child indices, so moving a child does not shift
 * the controllers.
 */
using FairyGUI;

namespace UI_Bag {
    public class UI_composeSelectShowItemDescView : GComponent {
        public Controller m_isTreasureCon;
        public Controller m_isShowScore;
        public Controller m_isShowPecuCon;
        public GButton m_selectTargetIcon;
        public GTextField m_targetName;
        public GTextField m_targetText;
        public GTextField m_selectCount;
        public GTextField m_peculiarityText;
        public GRichTextField m_scoreText;
        public GComponent m_targetDes;
        public GProgressBar m_trainPro;
        public GList m_trainQualityItemList;
        public const string URL = "ui://5iorjarhkrapb3h";

        public static UI_composeSelectShowItemDescView CreateInstance() {
            return (UI_composeSelectShowItemDescView)UIPackage.CreateObject("UI_Bag", "composeSelectShowItemDescView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) {
            base.ConstructFromXML(xml);

            m_isTreasureCon = GetControllerAt(0);
            m_isShowScore = GetControllerAt(1);
            m_isShowPecuCon = GetControllerAt(2);
            // Child 0 is bound here, unlike in most windows in this package. The gaps at indices
            // 3, 5, 6, 8, 10 and 12 are unbound children.
            m_selectTargetIcon = (GButton)GetChildAt(0);
            m_targetName = (GTextField)GetChildAt(1);
            m_targetText = (GTextField)GetChildAt(2);
            m_selectCount = (GTextField)GetChildAt(4);
            m_peculiarityText = (GTextField)GetChildAt(7);
            m_scoreText = (GRichTextField)GetChildAt(9);
            m_targetDes = (GComponent)GetChildAt(11);
            // The progress bar is cast to the base GProgressBar. A nested UI_developBar would
            // still satisfy this cast, because it derives from that class.
            m_trainPro = (GProgressBar)GetChildAt(13);
            m_trainQualityItemList = (GList)GetChildAt(14);
        }
    }
}
