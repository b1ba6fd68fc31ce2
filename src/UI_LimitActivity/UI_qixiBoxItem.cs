/*
 * Exposes a qixiBoxItem's movie clip, two icon loaders and two transitions. Transitions are
 * indexed separately from children, so m_ani and m_ani2 are transitions 0 and 1.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_LimitActivity
{
    public class UI_qixiBoxItem : GButton
    {
        public GMovieClip m_aniShow;
        public GLoader m_itemIcon;
        public GLoader m_itemIcon11;
        public Transition m_ani;
        public Transition m_ani2;

        public const string URL = "ui://icm5cc7sk66urbdf";

        public static UI_qixiBoxItem CreateInstance()
        {
            return (UI_qixiBoxItem)UIPackage.CreateObject("UI_LimitActivity", "qixiBoxItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_aniShow = (GMovieClip)GetChildAt(1);
            m_itemIcon = (GLoader)GetChildAt(2);
            // Child 0 stays unbound. The GMovieClip and GLoader casts throw if these indices hold
            // other types.
            m_itemIcon11 = (GLoader)GetChildAt(3);
            m_ani = GetTransitionAt(0);
            m_ani2 = GetTransitionAt(1);
        }
    }
}
