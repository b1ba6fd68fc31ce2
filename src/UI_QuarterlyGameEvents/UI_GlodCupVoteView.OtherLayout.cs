/*
 * Binds two controllers and the vote list of the vote view, giving callers typed access to switch
 * its pages and fill the list.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_GlodCupVoteView : GComponent
    {
        public Controller m_whichNumber;
        public Controller m_whichdou;
        public GList m_voteList;
        public const string URL = "ui://qfwrcxi9zh3v7a";

        public static UI_GlodCupVoteView CreateInstance()
        {
            return (UI_GlodCupVoteView)UIPackage.CreateObject("UI_QuarterlyGameEvents", "GlodCupVoteView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Controllers are taken by their own order, 0 and 1, which does not depend on child
            // indices.
            m_whichNumber = GetControllerAt(0);
            m_whichdou = GetControllerAt(1);
            // Children 0 to 3 are not bound.
            m_voteList = (GList)GetChildAt(4);
        }
    }
}
