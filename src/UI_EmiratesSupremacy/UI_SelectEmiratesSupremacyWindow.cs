/*
 * Binding for SelectEmiratesSupremacyWindow: a state controller, four buttons (group, cancel,
 * confirm, confirm show), a UI_CampCom child and a rich-text tips field. Construction binds
 * controller 0 and children 0 to 5 after base.ConstructFromXML.
 */
namespace UI_EmiratesSupremacy
{
    /// <summary>
    /// Binding of the SelectEmiratesSupremacyWindow component of UI_EmiratesSupremacy.
    /// </summary>
    public class UI_SelectEmiratesSupremacyWindow : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_btnGroup;
        public UI_CampCom m_campCom;
        public FairyGUI.GButton m_cancelBtn;
        public FairyGUI.GButton m_confirmBtn;
        public FairyGUI.GButton m_confirmShowBtn;
        public FairyGUI.Controller m_stateCtr;
        public FairyGUI.GRichTextField m_tipsText;
        public const string URL = "ui://5wa6r3o7nkh7w";

        public static UI_SelectEmiratesSupremacyWindow CreateInstance()
        {
            return (UI_SelectEmiratesSupremacyWindow)FairyGUI.UIPackage.CreateObject("UI_EmiratesSupremacy", "SelectEmiratesSupremacyWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_stateCtr = GetControllerAt(0);
            m_btnGroup = (FairyGUI.GButton)GetChildAt(0);
            // m_campCom in turn binds a UI_SelectCampBtn, so BindAll must register both UI_CampCom
            // and UI_SelectCampBtn before this window is created. Otherwise the nested casts
            // throw.
            m_campCom = (UI_CampCom)GetChildAt(1);
            m_cancelBtn = (FairyGUI.GButton)GetChildAt(2);
            m_confirmBtn = (FairyGUI.GButton)GetChildAt(3);
            m_confirmShowBtn = (FairyGUI.GButton)GetChildAt(4);
            m_tipsText = (FairyGUI.GRichTextField)GetChildAt(5);
        }
    }
}
