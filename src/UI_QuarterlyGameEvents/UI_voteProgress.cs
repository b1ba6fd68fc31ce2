using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    /// <summary>
    /// Progress bar subtype; the vote rows cast their bar child to this type.
    /// </summary>
    public class UI_voteProgress : GProgressBar
    {
        public const string URL = "ui://qfwrcxi9zh3v7k";

        public static UI_voteProgress CreateInstance()
        {
            // The cast fails unless BindAll has registered this URL first.
            return (UI_voteProgress)UIPackage.CreateObject("UI_QuarterlyGameEvents", "voteProgress");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
