/*
 * Exposes the team list of the agree-tips window, its first child, bound once FairyGUI has built
 * the component from the package.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_GlodCupTeamAgreetipsWindow : GComponent
    {
        public GList m_teamList;
        public const string URL = "ui://qfwrcxi9ge8p5e";

        public static UI_GlodCupTeamAgreetipsWindow CreateInstance()
        {
            // Creation goes by package and item name while the binder keys on URL, so both must
            // resolve to the same item for the cast to hold.
            return (UI_GlodCupTeamAgreetipsWindow)UIPackage.CreateObject("UI_QuarterlyGameEvents", "GlodCupTeamAgreetipsWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_teamList = (GList)GetChildAt(0);
        }
    }
}
