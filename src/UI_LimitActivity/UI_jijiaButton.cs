/*
 * Binds a status controller, an item button, three text fields and a nested UI_jinjiaBtn of a
 * button in the UI_LimitActivity package. The nested child must itself be constructed as
 * UI_jinjiaBtn for its cast to work.
 */
namespace UI_LimitActivity
{
    public class UI_jijiaButton : FairyGUI.GButton
    {
        public FairyGUI.Controller m_ctrl_stutas;
        public FairyGUI.GButton m_item;
        public FairyGUI.GTextField m_txt_name;
        public UI_jinjiaBtn m_getButton;
        public FairyGUI.GTextField m_txt_desc;
        public FairyGUI.GTextField m_txt_num;
        public const string URL = "ui://icm5cc7sn06erbes";

        public static UI_jijiaButton CreateInstance() 
        {
            return (UI_jijiaButton)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "jijiaButton");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // Controller index 1 is used, so the first controller has no field here.
            m_ctrl_stutas = GetControllerAt(1);
            m_item = (FairyGUI.GButton)GetChildAt(2);
            m_txt_name = (FairyGUI.GTextField)GetChildAt(3);
            // The cast needs child 4 to be a UI_jinjiaBtn. Its own fields, such as m_redPoint, are
            // filled by that class's ConstructFromXML.
            m_getButton = (UI_jinjiaBtn)GetChildAt(4);
            m_txt_desc = (FairyGUI.GTextField)GetChildAt(7);
            m_txt_num = (FairyGUI.GTextField)GetChildAt(9);
        }
    }
}
