/*
 * Wraps the HangUp panel and binds the five buttons at children 3 to 7 to fields.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_HangUp : GComponent
    {
        public GButton m_quickBattleBtn;
        public GButton m_closeBtn;
        public GButton m_battleSettingBtn;
        public GButton m_offLineBtn;
        public GButton m_autoMeetEnemyBtm;
        public const string URL = "ui://zd864f1gbdt67y";

        public static UI_HangUp CreateInstance()
        {
            return (UI_HangUp)UIPackage.CreateObject("UI_MainCity", "HangUp");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0 to 2 are left unbound, and each cast here throws if the layout puts
            // something other than a button at that index.
            m_quickBattleBtn = (GButton)GetChildAt(3);
            m_closeBtn = (GButton)GetChildAt(4);
            m_battleSettingBtn = (GButton)GetChildAt(5);
            m_offLineBtn = (GButton)GetChildAt(6);
            m_autoMeetEnemyBtm = (GButton)GetChildAt(7);
        }
    }
}
