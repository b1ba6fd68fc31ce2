/*
 * Binds the WinItem component of the lottery package: one controller and two text fields at child
 * positions 2 and 3. Positions 0 and 1 are left unbound.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LuckLottery
{
    public class UI_WinItem : GComponent
    {
        public Controller m_stateCtr;

        public GTextField m_nameContent;

        public GTextField m_title;

        public const string URL = "ui://sw2uy3g3z21j5";

        public static UI_WinItem CreateInstance()
        {
            return (UI_WinItem)UIPackage.CreateObject("UI_LuckLottery", "WinItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_stateCtr = GetControllerAt(0);
            m_nameContent = (GTextField)GetChildAt(2);
            m_title = (GTextField)GetChildAt(3);
        }
    }
}
