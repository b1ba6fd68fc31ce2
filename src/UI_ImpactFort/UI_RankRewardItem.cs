/*
 * Wraps the RankRewardItem resource as a button and exposes a ranking controller, a rank label and
 * an item list. The label and the list are bound from children 7 and 8.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_ImpactFort
{
    public class UI_RankRewardItem : GButton
    {
        public Controller m_rankingCon;
        public GTextField m_rankText;
        public GList m_itemList;

        public const string URL = "ui://3lcwpvg2mqzt11";

        public static UI_RankRewardItem CreateInstance()
        {
            return (UI_RankRewardItem)UIPackage.CreateObject("UI_ImpactFort", "RankRewardItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_rankingCon = GetControllerAt(0);
            m_rankText = (GTextField)GetChildAt(7);
            m_itemList = (GList)GetChildAt(8);
        }
    }
}
