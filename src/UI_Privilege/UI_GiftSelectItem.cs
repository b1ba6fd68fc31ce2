/*
 * A GButton subclass that exposes only its inner button at child 1; child 0 gets no field.
 */
namespace UI_Privilege
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_GiftSelectItem : GButton
    {
        public GButton m_item;
        public const string URL = "ui://kownytwh8lkfe";

        public static UI_GiftSelectItem CreateInstance()
        {
            return (UI_GiftSelectItem)UIPackage.CreateObject("UI_Privilege", "GiftSelectItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Throws at construction if child 1 is not a GButton.
            m_item = (GButton)GetChildAt(1);
        }
    }
}
