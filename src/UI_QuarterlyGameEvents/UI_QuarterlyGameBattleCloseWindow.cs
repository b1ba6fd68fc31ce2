/*
 * Pairs a close area with the battle result view in one object. The inner view is typed as
 * UI_QuarterlyGameBattleCloseView, so its own fields are already bound when this window finishes
 * constructing.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_QuarterlyGameBattleCloseWindow : GComponent
    {
        public GGraph m_closeButton;
        public UI_QuarterlyGameBattleCloseView m_QuarterlyGameBattleCloseView;
        public const string URL = "ui://qfwrcxi9qpb42q";

        public static UI_QuarterlyGameBattleCloseWindow CreateInstance()
        {
            return (UI_QuarterlyGameBattleCloseWindow)UIPackage.CreateObject("UI_QuarterlyGameEvents", "QuarterlyGameBattleCloseWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // The close area is a GGraph, not a button, so clicks on it arrive through the GObject
            // onClick event.
            m_closeButton = (GGraph)GetChildAt(0);
            m_QuarterlyGameBattleCloseView = (UI_QuarterlyGameBattleCloseView)GetChildAt(1);
        }
    }
}
