/*
 * Extends GButton to cache two value texts of a generated FairyGUI row. The row is created through
 * CreateInstance and its fields are filled in ConstructFromXML.
 */
using FairyGUI;

namespace UI_Ranking
{
    public class UI_equipAttriItem : GButton
    {
        public GTextField m_nowValue;
        public GTextField m_equipNowValue;
        public const string URL = "ui://6a4kv0rzfvpjn";

        public static UI_equipAttriItem CreateInstance()
        {
            return (UI_equipAttriItem)UIPackage.CreateObject("UI_Ranking", "equipAttriItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The texts sit at children 2 and 3. The first two children are unbound and must stay
            // in place for these indices to hold.
            m_nowValue = (GTextField)GetChildAt(2);
            m_equipNowValue = (GTextField)GetChildAt(3);
        }
    }
}
