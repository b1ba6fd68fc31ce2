/*
 * Binds seven movie clips of a background component in the UI_LimitActivity package. They are
 * taken from consecutive children, starting after two children that have no field. The base type
 * processes the XML first, and then each clip is fetched by position.
 */
namespace UI_LimitActivity
{
    public class UI_chunjieBg : FairyGUI.GComponent
    {
        public FairyGUI.GMovieClip m_bgAni1;
        public FairyGUI.GMovieClip m_bgAni2;
        public FairyGUI.GMovieClip m_bgAni3;
        public FairyGUI.GMovieClip m_bgAni4;
        public FairyGUI.GMovieClip m_bgAni5;
        public FairyGUI.GMovieClip m_bgAni6;
        public FairyGUI.GMovieClip m_bgAni7;
        public const string URL = "ui://icm5cc7skzrgrbis";

        public static UI_chunjieBg CreateInstance() 
        {
            return (UI_chunjieBg)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "chunjieBg");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // Field numbers are offset from child indices by one: m_bgAni1 is child 2 and m_bgAni7
            // is child 8. Every child from 2 to 8 must be a GMovieClip, or the matching cast
            // fails.
            m_bgAni1 = (FairyGUI.GMovieClip)GetChildAt(2);
            m_bgAni2 = (FairyGUI.GMovieClip)GetChildAt(3);
            m_bgAni3 = (FairyGUI.GMovieClip)GetChildAt(4);
            m_bgAni4 = (FairyGUI.GMovieClip)GetChildAt(5);
            m_bgAni5 = (FairyGUI.GMovieClip)GetChildAt(6);
            m_bgAni6 = (FairyGUI.GMovieClip)GetChildAt(7);
            m_bgAni7 = (FairyGUI.GMovieClip)GetChildAt(8);
        }
    }
}
