/*
 * Wraps a button-based gift entry and exposes its inner button at index 1; other children stay
 * reachable only through the generic child API.
 */
using FairyGUI;

namespace UI_Bag {
    public class UI_GiftSelectItem : GButton {
        public GButton m_item;
        public const string URL = "ui://5iorjarhhk5l6k";

        public static UI_GiftSelectItem CreateInstance() {
            return (UI_GiftSelectItem)UIPackage.CreateObject("UI_Bag", "GiftSelectItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) {
            base.ConstructFromXML(xml);

            m_item = (GButton)GetChildAt(1);
        }
    }
}
