/*
 * Wraps the ImpactFortRankWindow component and exposes a view controller, a close button, a button
 * list, rank and reward lists, and a personal rank row. CreateInstance creates the window and
 * ConstructFromXML binds the fields by index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_ImpactFort
{
    public class UI_ImpactFortRankWindow : GComponent
    {
        public Controller m_viewCtrl;
        public GButton m_closeBtn;
        public GList m_btnList;
        public GList m_rankList;
        public GList m_rewardList;
        public UI_RankingItem m_myRank;

        public const string URL = "ui://3lcwpvg2mqztn";

        public static UI_ImpactFortRankWindow CreateInstance()
        {
            return (UI_ImpactFortRankWindow)UIPackage.CreateObject("UI_ImpactFort", "ImpactFortRankWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_viewCtrl = GetControllerAt(0);
            m_closeBtn = (GButton)GetChildAt(2);
            m_btnList = (GList)GetChildAt(3);
            m_rankList = (GList)GetChildAt(14);
            m_rewardList = (GList)GetChildAt(20);
            // The cast to UI_RankingItem requires that resource's URL to be registered to that
            // class before this window is built.
            m_myRank = (UI_RankingItem)GetChildAt(21);
        }
    }
}
