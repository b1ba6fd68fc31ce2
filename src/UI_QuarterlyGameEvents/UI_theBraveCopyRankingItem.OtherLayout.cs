/*
 * Binds a controller, a name text and a classification loader of a ranking row, at controller
 * index 0 and child indices 3 and 4. UI_GlodCupRankingView casts two of its children to this type.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_theBraveCopyRankingItem : GComponent
    {
        public Controller m_rankingCon;
        public GTextField m_name;
        public GLoader m_classification;
        public const string URL = "ui://qfwrcxi9c7ts4p";

        public static UI_theBraveCopyRankingItem CreateInstance()
        {
            return (UI_theBraveCopyRankingItem)UIPackage.CreateObject("UI_QuarterlyGameEvents", "theBraveCopyRankingItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_rankingCon = GetControllerAt(0);
            m_name = (GTextField)GetChildAt(3);
            // The loader's content is set through its url.
            m_classification = (GLoader)GetChildAt(4);
        }
    }
}
