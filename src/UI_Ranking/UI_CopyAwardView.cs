/*
 * Panel wrapper for the CopyAwardView item. After FairyGUI has built its children, it keeps typed
 * references to the close button at child 3 and the award list at child 5 so callers can wire them
 * up.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Ranking
{
    public class UI_CopyAwardView : GComponent
    {
        public GButton m_closeButton;
        public GList m_awardRankingList;
        public const string URL = "ui://6a4kv0rzy9jt122";

        public static UI_CopyAwardView CreateInstance()
        {
            return (UI_CopyAwardView)UIPackage.CreateObject("UI_Ranking", "CopyAwardView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_closeButton = (GButton)GetChildAt(3);
            m_awardRankingList = (GList)GetChildAt(5);
        }
    }
}
