/*
 * Component for an exchange entry that binds a button, two text fields and a nested shop text item
 * by child index in ConstructFromXML after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
    public class UI_tanlentSkillExchangeTermItem : GComponent
    {
        public GButton m_gradeButton;
        public GTextField m_fighting;
        public UI_petAptitudeTextShopItem m_petAptitudeTextItem;
        public GTextField m_num;
        public const string URL = "ui://cgim7o6cl5imbim";

        public static UI_tanlentSkillExchangeTermItem CreateInstance()
        {
            return (UI_tanlentSkillExchangeTermItem)UIPackage.CreateObject("UI_Pet", "tanlentSkillExchangeTermItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_gradeButton = (GButton)GetChildAt(1);
            m_fighting = (GTextField)GetChildAt(6);
            // Child 7 must be a UI_petAptitudeTextShopItem; children 0, 2 to 5, 8 and 9 are not
            // bound.
            m_petAptitudeTextItem = (UI_petAptitudeTextShopItem)GetChildAt(7);
            m_num = (GTextField)GetChildAt(10);
        }
    }
}
