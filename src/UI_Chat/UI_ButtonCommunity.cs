/*
 * Typed binding for the ButtonCommunity button. After the base GButton build it stores a plain
 * component at child 1 and a nested UI_CntBase at child 0, which casts only if UI_CntBase was
 * registered for its URL before creation.
 */
namespace UI_Chat
{
    /// <summary>
    /// Binding of the ButtonCommunity component of UI_Chat.
    /// </summary>
    public class UI_ButtonCommunity : FairyGUI.GButton
    {
        public UI_CntBase m_cnt_base;
        public FairyGUI.GComponent m_redpoint;
        public const string URL = "ui://feg8ydt6n46z7";

        public static UI_ButtonCommunity CreateInstance()
        {
            return (UI_ButtonCommunity)FairyGUI.UIPackage.CreateObject("UI_Chat", "ButtonCommunity");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_cnt_base = (UI_CntBase)GetChildAt(0);
            m_redpoint = (FairyGUI.GComponent)GetChildAt(1);
        }
    }
}
