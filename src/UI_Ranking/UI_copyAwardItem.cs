/*
 * Extends GButton with typed access to a rich ranking text and a reward list of a generated
 * FairyGUI component.
 */
using FairyGUI;

namespace UI_Ranking
{
    public class UI_copyAwardItem : GButton
    {
        public GRichTextField m_rankingText;
        public GList m_awardList;
        public const string URL = "ui://6a4kv0rzy9jt123";

        public static UI_copyAwardItem CreateInstance()
        {
            return (UI_copyAwardItem)UIPackage.CreateObject("UI_Ranking", "copyAwardItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The ranking text is a GRichTextField, so it accepts markup. Children 0 and 1 are
            // unbound.
            m_rankingText = (GRichTextField)GetChildAt(2);
            m_awardList = (GList)GetChildAt(3);
        }
    }
}
