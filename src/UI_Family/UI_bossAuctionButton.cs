/*
 * Button exposing only the GImage at child 1 as m_redDot, which callers can show or hide. All
 * other behavior comes from GButton.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_bossAuctionButton : GButton
    {
        public GImage m_redDot;
        public const string URL = "ui://afk6ipzjl7mxa3";

        public static UI_bossAuctionButton CreateInstance()
        {
            return (UI_bossAuctionButton)UIPackage.CreateObject("UI_Family", "bossAuctionButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_redDot = (GImage)GetChildAt(1);
        }
    }
}
