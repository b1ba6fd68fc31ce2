/*
 * Extends GButton for the family boss battle tips button, binding a stage controller, a time text
 * at child 2 and a touch loader at child 3. Children 0 and 1 are left unbound.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_familyBossBattleTipsButton : GButton
    {
        public Controller m_stageCon;

        public GTextField m_time;

        public GLoader m_touch;

        public const string URL = "ui://zd864f1golbdbgx";

        public static UI_familyBossBattleTipsButton CreateInstance()
        {
            return (UI_familyBossBattleTipsButton)UIPackage.CreateObject("UI_MainCity", "familyBossBattleTipsButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_stageCon = GetControllerAt(0);
            m_time = (GTextField)GetChildAt(2);
            m_touch = (GLoader)GetChildAt(3);
        }
    }
}
