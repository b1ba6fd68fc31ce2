/*
 * Extends a progress bar by binding its background image from child 0 after base construction sets
 * up the bar's own parts.
 */
using FairyGUI;

namespace UI_Bag {
    public class UI_developBar : GProgressBar {
        public GImage m_bg;
        public const string URL = "ui://5iorjarhlkgub3n";

        public static UI_developBar CreateInstance() {
            return (UI_developBar)UIPackage.CreateObject("UI_Bag", "developBar");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) {
            base.ConstructFromXML(xml);

            m_bg = (GImage)GetChildAt(0);
        }
    }
}
