/*
 * Same shape as UI_bossAuctionButton, but bound to a different package item and taking m_redDot
 * from child 2 instead of child 1. The two classes are therefore not interchangeable.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_bossAuctionButton1 : GButton
    {
        public GImage m_redDot;
        public const string URL = "ui://afk6ipzjrw9zay";

        public static UI_bossAuctionButton1 CreateInstance()
        {
            return (UI_bossAuctionButton1)UIPackage.CreateObject("UI_Family", "bossAuctionButton1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_redDot = (GImage)GetChildAt(2);
        }
    }
}
