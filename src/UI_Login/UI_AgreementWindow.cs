/*
 * Gives typed access to the button controller and to the cancel and agree buttons of the UI_Login
 * AgreementWindow once FairyGUI has built it.
 */
namespace UI_Login
{
    public class UI_AgreementWindow : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_ctrl_btn;
        public FairyGUI.GButton m_btn_cancel;
        public FairyGUI.GButton m_btn_agree;
        public const string URL = "ui://5ypvdcdqqhg2v";

        public static UI_AgreementWindow CreateInstance()
        {
            return (UI_AgreementWindow)FairyGUI.UIPackage.CreateObject("UI_Login", "AgreementWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers exist only after base.ConstructFromXML has run, so these lookups must
            // stay after that call.
            m_ctrl_btn = GetControllerAt(0);
            m_btn_cancel = (FairyGUI.GButton)GetChildAt(2);
            m_btn_agree = (FairyGUI.GButton)GetChildAt(3);
        }
    }
}
