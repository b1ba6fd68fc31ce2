/*
 * Wraps the participationButton item as a GButton subclass. After the base class has set up the
 * button, ConstructFromXML binds three controllers and, by index, the icon, name, count, rich
 * text, inner button and level text children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_DailyActivities
{
    public class UI_participationButton : GButton
    {
        public Controller m_tagTypeCon;
        public Controller m_activityCtrl;
        public Controller m_isShowliveness;
        public GLoader m_activityIcon;
        public GLoader m_name;
        public GLoader m_numIcon;
        public GTextField m_activeNum;
        public GTextField m_num;
        public GButton m_particiButton;
        public GButton m_tipsBtn;
        public GRichTextField m_teamAmountText;
        public GRichTextField m_activityTimeText;
        public GTextField m_txtLevel;
        public const string URL = "ui://s51ai7dojbu71";

        public static UI_participationButton CreateInstance()
        {
            return (UI_participationButton)UIPackage.CreateObject("UI_DailyActivities", "participationButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers are fetched by their own indices, 0 to 2, which are separate from child
            // indices. Reordering the controllers in the package would change which controller
            // each field holds.
            m_tagTypeCon = GetControllerAt(0);
            m_activityCtrl = GetControllerAt(1);
            m_isShowliveness = GetControllerAt(2);
            m_activityIcon = (GLoader)GetChildAt(0);
            m_name = (GLoader)GetChildAt(1);
            m_numIcon = (GLoader)GetChildAt(2);
            m_activeNum = (GTextField)GetChildAt(3);
            // Children 4 and 5 are skipped, as are 11 to 13 before m_txtLevel at 14.
            m_num = (GTextField)GetChildAt(6);
            m_particiButton = (GButton)GetChildAt(7);
            m_tipsBtn = (GButton)GetChildAt(8);
            m_teamAmountText = (GRichTextField)GetChildAt(9);
            m_activityTimeText = (GRichTextField)GetChildAt(10);
            m_txtLevel = (GTextField)GetChildAt(14);
        }
    }
}
