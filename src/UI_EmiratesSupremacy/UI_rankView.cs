/*
 * Caches a ranking view's two controllers, background loader, rank list and own-entry item when it
 * is built. The entry is cast to UI_FightRankItem, which must be registered with the factory
 * before this view is created.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_EmiratesSupremacy
{
    public class UI_rankView : GComponent
    {
        public Controller m_stateCtr;
        public Controller m_campCtr;
        public GLoader m_bgClick;
        public GList m_rankList;
        public UI_FightRankItem m_myInfo;
        public const string URL = "ui://5wa6r3o7qvbq5";

        public static UI_rankView CreateInstance()
        {
            return (UI_rankView)UIPackage.CreateObject("UI_EmiratesSupremacy", "rankView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_stateCtr = this.GetControllerAt(0);
            m_campCtr = this.GetControllerAt(1);
            m_bgClick = (GLoader)this.GetChildAt(0);
            // Children 1 to 4 have no field, so the rank list is child 5.
            m_rankList = (GList)this.GetChildAt(5);
            m_myInfo = (UI_FightRankItem)this.GetChildAt(6);
        }
    }
}
