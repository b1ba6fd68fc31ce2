/*
 * Binds one task row: a button-state controller, a title, a reward list, a progress text, a claim
 * button and a progress bar. ConstructFromXML fills these fields by position once the base class
 * has built the children.
 */
namespace UI_Activitys
{
    using FairyGUI;

    /// <summary>
    /// Generated from FairyGUI
    /// </summary>	
    public class UI_SevenDayTaskItem : GComponent
    {
        public Controller m_btnCtr;
        public GTextField m_title;
        public GList m_rewardList;
        public GTextField m_progressValue;
        public GButton m_getRewardBtn;
        public GProgressBar m_progressBar;
        public const string URL = "ui://br60o1wyg2921w";

        public static UI_SevenDayTaskItem CreateInstance()
        {
            return (UI_SevenDayTaskItem)UIPackage.CreateObject("UI_Activitys", "SevenDayTaskItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            this.m_btnCtr = this.GetControllerAt(0);
            // Children 0–2 are not bound. Adding or reordering children in the package shifts
            // these indices.
            this.m_title = (GTextField)this.GetChildAt(3);
            this.m_rewardList = (GList)this.GetChildAt(4);
            this.m_progressValue = (GTextField)this.GetChildAt(5);
            this.m_getRewardBtn = (GButton)this.GetChildAt(6);
            this.m_progressBar = (GProgressBar)this.GetChildAt(7);
        }
    }
}
