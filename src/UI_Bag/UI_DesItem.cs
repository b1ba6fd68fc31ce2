/*
 * Wraps a label component whose only bound child is the rich text field at index 0; both use-item
 * selection windows embed it as their description area.
 */
using FairyGUI;

namespace UI_Bag {
    public class UI_DesItem : GLabel {
        public GRichTextField m_selectItemDes;
        public const string URL = "ui://5iorjarhgoua6a";

        public static UI_DesItem CreateInstance() {
            return (UI_DesItem)UIPackage.CreateObject("UI_Bag", "DesItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) {
            base.ConstructFromXML(xml);

            m_selectItemDes = (GRichTextField)GetChildAt(0);
        }
    }
}
