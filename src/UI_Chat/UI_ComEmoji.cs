/*
 * Binds the ComEmoji component, caching its only child, a GLoader, in m_icon; a loader displays
 * whatever resource URL is assigned to it at runtime.
 */
namespace UI_Chat
{
    /// <summary>
    /// Binding of the ComEmoji component of UI_Chat.
    /// </summary>
    public class UI_ComEmoji : FairyGUI.GComponent
    {
        public FairyGUI.GLoader m_icon;
        public const string URL = "ui://feg8ydt6n31hl";

        public static UI_ComEmoji CreateInstance()
        {
            return (UI_ComEmoji)FairyGUI.UIPackage.CreateObject("UI_Chat", "ComEmoji");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_icon = (FairyGUI.GLoader)GetChildAt(0);
        }
    }
}
