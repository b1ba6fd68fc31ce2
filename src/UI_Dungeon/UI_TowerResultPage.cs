/*
 * Wraps the TowerResultPage component, caching its first controller and six children by child
 * position after the base class has built the page: text fields plus one background image.
 */
using UnityEngine;
using FairyGUI;

namespace UI_Dungeon
{
    public class UI_TowerResultPage : GComponent
    {
        public Controller m_hurtLevel;
        public GTextField m_hurt;
        public GTextField m_maxHurt;
        public GTextField m_myRank;
        public GTextField m_rankDes;
        public GImage m_rankDesBackGround;
        public GTextField m_otherHurt;

        public const string URL = "ui://gmqu1ewgkj8eq";

        public static UI_TowerResultPage CreateInstance()
        {
            return (UI_TowerResultPage)UIPackage.CreateObject("UI_Dungeon", "TowerResultPage");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_hurtLevel = GetControllerAt(0);
            // The bound positions are 3, 6 and 12 to 15, and the gaps hold children with no field.
            // A child of a different type at any bound position makes its cast throw
            // InvalidCastException.
            m_hurt = (GTextField)GetChildAt(3);
            m_maxHurt = (GTextField)GetChildAt(6);
            m_myRank = (GTextField)GetChildAt(12);
            m_rankDes = (GTextField)GetChildAt(13);
            m_rankDesBackGround = (GImage)GetChildAt(14);
            m_otherHurt = (GTextField)GetChildAt(15);
        }
    }
}
