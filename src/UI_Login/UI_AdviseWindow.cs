/*
 * Exposes the close button and the embedded evaluation panel of the UI_Login AdviseWindow
 * component as typed fields, which are filled when FairyGUI builds the component from its package
 * data.
 */
namespace UI_Login
{
    public class UI_AdviseWindow : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_closeButton;
        public UI_CntEvaluation m_cnt_evalution;
        public const string URL = "ui://5ypvdcdqy8k744";

        public static UI_AdviseWindow CreateInstance()
        {
            return (UI_AdviseWindow)FairyGUI.UIPackage.CreateObject("UI_Login", "AdviseWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_closeButton = (FairyGUI.GButton)GetChildAt(2);
            // This cast succeeds only if UI_CntEvaluation is registered as the extension for its
            // URL before this window is created.
            m_cnt_evalution = (UI_CntEvaluation)GetChildAt(3);
        }
    }
}
