/*
 * Progress bar wrapper for the OrangeProgressBar item. It keeps its first two children, an image
 * and a loader, as m_bg and m_icon so callers can restyle the bar.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Ranking
{
    public class UI_OrangeProgressBar : GProgressBar
    {
        public GImage m_bg;
        public GLoader m_icon;
        public const string URL = "ui://6a4kv0rzfvpj4";

        public static UI_OrangeProgressBar CreateInstance()
        {
            return (UI_OrangeProgressBar)UIPackage.CreateObject("UI_Ranking", "OrangeProgressBar");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_bg = (GImage)GetChildAt(0);
            m_icon = (GLoader)GetChildAt(1);
        }
    }
}
