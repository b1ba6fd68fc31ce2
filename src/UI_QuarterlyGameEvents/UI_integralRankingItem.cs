/*
 * One row of the integral ranking, with a controller plus name, integral and rank texts. The
 * events window holds one of these as m_integralMyRank.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_integralRankingItem : GButton
    {
        public Controller m_rankingCon;
        public GTextField m_name;
        public GTextField m_integralText;
        public GTextField m_rankText;
        public const string URL = "ui://qfwrcxi9ru6a2g";

        public static UI_integralRankingItem CreateInstance()
        {
            return (UI_integralRankingItem)UIPackage.CreateObject("UI_QuarterlyGameEvents", "integralRankingItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_rankingCon = GetControllerAt(0);
            // Children 0 to 2 are unbound, and the three texts follow in a row from index 3.
            m_name = (GTextField)GetChildAt(3);
            m_integralText = (GTextField)GetChildAt(4);
            m_rankText = (GTextField)GetChildAt(5);
        }
    }
}
