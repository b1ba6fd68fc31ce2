/*
 * Server selection button from the UI_Login package, with typed fields for its state controller, a
 * loader, the server and role name texts, and a head container.
 */
namespace UI_Login
{
    public class UI_ComBtnServer : FairyGUI.GButton
    {
        public FairyGUI.Controller m_ctrl_state;
        public FairyGUI.GLoader m_Round;
        public FairyGUI.GTextField m_txt_server_name;
        public FairyGUI.GTextField m_txt_role_name;
        public FairyGUI.GComponent m_cnt_head;
        public const string URL = "ui://5ypvdcdqr45r1b";

        public static UI_ComBtnServer CreateInstance()
        {
            return (UI_ComBtnServer)FairyGUI.UIPackage.CreateObject("UI_Login", "ComBtnServer");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Only controller 1 is bound, and controller 0 and child indexes 0, 1 and 3 cannot be
            // reached through fields.
            m_ctrl_state = GetControllerAt(1);
            m_Round = (FairyGUI.GLoader)GetChildAt(2);
            m_txt_server_name = (FairyGUI.GTextField)GetChildAt(4);
            m_txt_role_name = (FairyGUI.GTextField)GetChildAt(5);
            // The cast is to plain GComponent, so any extension type registered for this child
            // still satisfies it.
            m_cnt_head = (FairyGUI.GComponent)GetChildAt(6);
        }
    }
}
