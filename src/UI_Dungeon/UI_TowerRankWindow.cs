/*
 * Wraps the TowerRankWindow component of UI_Dungeon, binding its first controller, a close button
 * at child 6, a UI_RankItem at child 7 and a list at child 8. The UI_RankItem cast only succeeds
 * if that class is registered before the window is created.
 */
using UnityEngine;
using FairyGUI;

namespace UI_Dungeon
{
    public class UI_TowerRankWindow : GComponent
    {
        public Controller m_c1;
        public GButton m_closeBtn;
        public UI_RankItem m_myRanking;
        public GList m_rankList;

        public const string URL = "ui://gmqu1ewgkj8e0";

        public static UI_TowerRankWindow CreateInstance()
        {
            return (UI_TowerRankWindow)UIPackage.CreateObject("UI_Dungeon", "TowerRankWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0 to 5 have no field.
            m_c1 = GetControllerAt(0);
            m_closeBtn = (GButton)GetChildAt(6);
            m_myRanking = (UI_RankItem)GetChildAt(7);
            m_rankList = (GList)GetChildAt(8);
        }
    }
}
