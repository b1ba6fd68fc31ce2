/*
 * Binding for MatchWindow, which wraps a single UI_ComPkMatch child at index 0.
 */
namespace UI_Entertainment
{
    /// <summary>
    /// Binding of the MatchWindow component of UI_Entertainment.
    /// </summary>
    public class UI_MatchWindow : FairyGUI.GComponent
    {
        public UI_ComPkMatch m_cnt_pk_match;
        public const string URL = "ui://e4ntm9wknxvj2";

        public static UI_MatchWindow CreateInstance()
        {
            return (UI_MatchWindow)FairyGUI.UIPackage.CreateObject("UI_Entertainment", "MatchWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The cast holds only if UI_ComPkMatch is registered before this window is built, and
            // its own casts also need UI_ComHeadExt registered.
            m_cnt_pk_match = (UI_ComPkMatch)GetChildAt(0);
        }
    }
}
