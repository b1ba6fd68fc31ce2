/*
 * Button wrapper for the Equipment item that caches its two controllers in declaration order.
 * Callers can then set m_petEquipPosCon and m_isShowAddCon directly instead of looking each one up
 * by index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Ranking
{
    public class UI_Equipment : GButton
    {
        public Controller m_petEquipPosCon;
        public Controller m_isShowAddCon;
        public const string URL = "ui://6a4kv0rzohiq11v";

        public static UI_Equipment CreateInstance()
        {
            return (UI_Equipment)UIPackage.CreateObject("UI_Ranking", "Equipment");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_petEquipPosCon = GetControllerAt(0);
            m_isShowAddCon = GetControllerAt(1);
        }
    }
}
