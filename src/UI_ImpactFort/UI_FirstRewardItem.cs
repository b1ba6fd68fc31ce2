/*
 * Gives typed access to a FirstRewardItem button's item list, inner button and name text. The
 * first five children stay unbound.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_ImpactFort
{
    public class UI_FirstRewardItem : GButton
    {
        public GList m_itemList;
        public GButton m_btn;
        public GTextField m_name;

        public const string URL = "ui://3lcwpvg2b47012y";

        public static UI_FirstRewardItem CreateInstance()
        {
            return (UI_FirstRewardItem)UIPackage.CreateObject("UI_ImpactFort", "FirstRewardItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Indices 5 to 7 must match the component's child order, or these casts throw
            // InvalidCastException.
            m_itemList = (GList)GetChildAt(5);
            m_btn = (GButton)GetChildAt(6);
            m_name = (GTextField)GetChildAt(7);
        }
    }
}
