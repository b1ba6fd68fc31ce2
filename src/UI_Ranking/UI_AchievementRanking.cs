/*
 * Button wrapper for the AchievementRanking item of the UI_Ranking package. Once the base layout
 * is built, it exposes the item's first controller as m_TitleName so callers can switch its state
 * directly.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Ranking
{
    public class UI_AchievementRanking : GButton
    {
        public Controller m_TitleName;
        public const string URL = "ui://6a4kv0rzfvpj5";

        public static UI_AchievementRanking CreateInstance()
        {
            return (UI_AchievementRanking)UIPackage.CreateObject("UI_Ranking", "AchievementRanking");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_TitleName = GetControllerAt(0);
        }
    }
}
