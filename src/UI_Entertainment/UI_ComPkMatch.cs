/*
 * Binding for ComPkMatch: a state controller, cancel and close buttons, and two sides of
 * UI_ComHeadExt slots, each with one head slot and five player slots. ConstructFromXML binds
 * controller 0 and children 0 to 13 in a fixed order after the base call has built them. The
 * component is child 0 of UI_MatchWindow.
 */
namespace UI_Entertainment
{
    /// <summary>
    /// Binding of the ComPkMatch component of UI_Entertainment.
    /// </summary>
    public class UI_ComPkMatch : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_btn_cancel;
        public FairyGUI.GButton m_closeBtn;
        public FairyGUI.Controller m_ctrl_state;
        public UI_ComHeadExt m_my_head;
        public UI_ComHeadExt m_my_player1;
        public UI_ComHeadExt m_my_player2;
        public UI_ComHeadExt m_my_player3;
        public UI_ComHeadExt m_my_player4;
        public UI_ComHeadExt m_my_player5;
        public UI_ComHeadExt m_other_head;
        public UI_ComHeadExt m_other_player1;
        public UI_ComHeadExt m_other_player2;
        public UI_ComHeadExt m_other_player3;
        public UI_ComHeadExt m_other_player4;
        public UI_ComHeadExt m_other_player5;
        public const string URL = "ui://e4ntm9wknkh1f";

        public static UI_ComPkMatch CreateInstance()
        {
            return (UI_ComPkMatch)FairyGUI.UIPackage.CreateObject("UI_Entertainment", "ComPkMatch");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_state = GetControllerAt(0);
            m_btn_cancel = (FairyGUI.GButton)GetChildAt(0);
            m_closeBtn = (FairyGUI.GButton)GetChildAt(1);
            // Children 2 to 7 are the m_my_ slots (head, then players 1 to 5), and children 8 to
            // 13 are the m_other_ slots in the same order. For example, m_other_player3 is 8 + 3 =
            // 11. Every one of these children is cast to UI_ComHeadExt, so each needs that class
            // registered.
            m_my_head = (UI_ComHeadExt)GetChildAt(2);
            m_my_player1 = (UI_ComHeadExt)GetChildAt(3);
            m_my_player2 = (UI_ComHeadExt)GetChildAt(4);
            m_my_player3 = (UI_ComHeadExt)GetChildAt(5);
            m_my_player4 = (UI_ComHeadExt)GetChildAt(6);
            m_my_player5 = (UI_ComHeadExt)GetChildAt(7);
            m_other_head = (UI_ComHeadExt)GetChildAt(8);
            m_other_player1 = (UI_ComHeadExt)GetChildAt(9);
            m_other_player2 = (UI_ComHeadExt)GetChildAt(10);
            m_other_player3 = (UI_ComHeadExt)GetChildAt(11);
            m_other_player4 = (UI_ComHeadExt)GetChildAt(12);
            m_other_player5 = (UI_ComHeadExt)GetChildAt(13);
        }
    }
}
