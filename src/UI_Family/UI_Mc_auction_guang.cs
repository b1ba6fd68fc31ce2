/*
 * Component with no bound children. It exposes only its first transition, so callers can play or
 * stop that transition by reference.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_Mc_auction_guang : GComponent
    {
        public Transition m_t0;
        public const string URL = "ui://afk6ipzjccfjag";

        public static UI_Mc_auction_guang CreateInstance()
        {
            return (UI_Mc_auction_guang)UIPackage.CreateObject("UI_Family", "Mc_auction_guang");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // GetTransitionAt(0) requires the layout to define at least one transition.
            m_t0 = GetTransitionAt(0);
        }
    }
}
