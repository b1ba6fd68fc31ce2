using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    /// <summary>
    /// Row component for the team-agree list; it links no named parts, so only its package type is
    /// bound.
    /// </summary>
    public class UI_GlodCupTeamAgreeItem : GComponent
    {
        public const string URL = "ui://qfwrcxi9ge8p5f";

        public static UI_GlodCupTeamAgreeItem CreateInstance()
        {
            // The cast holds only if BindAll has registered this type for URL before creation.
            return (UI_GlodCupTeamAgreeItem)UIPackage.CreateObject("UI_QuarterlyGameEvents", "GlodCupTeamAgreeItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
