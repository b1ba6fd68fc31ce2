/*
 * Binds the LimitActivityGuoQingReviewTroopsView component's controller and four children (a time
 * text and three buttons) to public fields. ConstructFromXML reads the controller at controller
 * index 0 and the children at indices 2, 5, 9 and 11, leaving the other children unbound. Moving
 * any of those children in the layout changes what these lookups return.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
    public class UI_LimitActivityGuoQingReviewTroopsView : GComponent
    {
        public Controller m_ctrl_isReplay;
        public GTextField m_txt_time;
        public GButton m_goButton;
        public GButton m_awardItem;
        public GButton m_btn_help;
        public const string URL = "ui://icm5cc7sdgigrbew";

        public static UI_LimitActivityGuoQingReviewTroopsView CreateInstance()
        {
            return (UI_LimitActivityGuoQingReviewTroopsView) UIPackage.CreateObject("UI_LimitActivity",
                "LimitActivityGuoQingReviewTroopsView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_isReplay = GetControllerAt(0);
            m_txt_time = (GTextField) GetChildAt(2);
            m_goButton = (GButton) GetChildAt(5);
            m_awardItem = (GButton) GetChildAt(9);
            m_btn_help = (GButton) GetChildAt(11);
        }
    }
}
