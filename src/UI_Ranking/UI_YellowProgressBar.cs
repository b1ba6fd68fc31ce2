/*
 * Subclasses GProgressBar so that callers get the bar's two loaders as typed fields, while the
 * base class keeps handling value and max.
 */
using FairyGUI;

namespace UI_Ranking
{
    public class UI_YellowProgressBar : GProgressBar
    {
        public GLoader m_bg;
        public GLoader m_icon;
        public const string URL = "ui://6a4kv0rzfvpj0";

        public static UI_YellowProgressBar CreateInstance()
        {
            return (UI_YellowProgressBar)UIPackage.CreateObject("UI_Ranking", "YellowProgressBar");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The loaders are the first two children. As GLoaders, their images can be swapped by
            // URL at runtime.
            m_bg = (GLoader)GetChildAt(0);
            m_icon = (GLoader)GetChildAt(1);
        }
    }
}
