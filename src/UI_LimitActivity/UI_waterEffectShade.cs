/*
 * A GProgressBar subclass for waterEffectShade that keeps its first child, a GMovieClip, in m_111.
 * Callers can drive the clip next to the bar value.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_LimitActivity
{
    public class UI_waterEffectShade : GProgressBar
    {
        public GMovieClip m_111;

        public const string URL = "ui://icm5cc7sh928rbc0";

        public static UI_waterEffectShade CreateInstance()
        {
            return (UI_waterEffectShade)UIPackage.CreateObject("UI_LimitActivity", "waterEffectShade");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_111 = (GMovieClip)GetChildAt(0);
        }
    }
}
