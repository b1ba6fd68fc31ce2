/*
 * Binds a tab controller, two ranking rows and a transition of the ranking view. Both rows are
 * typed as UI_theBraveCopyRankingItem, so that item type has to be registered with the factory
 * before this view is created.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_GlodCupRankingView : GComponent
    {
        public Controller m_tabType;
        public UI_theBraveCopyRankingItem m_theBraveOm;
        public UI_theBraveCopyRankingItem m_theBraveMy;
        public Transition m_playTran;
        public const string URL = "ui://qfwrcxi9c7ts4q";

        public static UI_GlodCupRankingView CreateInstance()
        {
            return (UI_GlodCupRankingView)UIPackage.CreateObject("UI_QuarterlyGameEvents", "GlodCupRankingView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_tabType = GetControllerAt(0);
            // Without that registration the children are created as base FairyGUI objects, and
            // these casts throw.
            m_theBraveOm = (UI_theBraveCopyRankingItem)GetChildAt(0);
            m_theBraveMy = (UI_theBraveCopyRankingItem)GetChildAt(1);
            // Transitions are indexed on their own, separately from children and controllers.
            m_playTran = GetTransitionAt(0);
        }
    }
}
