/*
 * Binds the CntBase component, which caches no children; ConstructFromXML only keeps its first
 * controller in m_Label, a Controller rather than a text object.
 */
namespace UI_Chat
{
    /// <summary>
    /// Binding of the CntBase component of UI_Chat.
    /// </summary>
    public class UI_CntBase : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_Label;
        public const string URL = "ui://feg8ydt6ns8bj";

        public static UI_CntBase CreateInstance()
        {
            return (UI_CntBase)FairyGUI.UIPackage.CreateObject("UI_Chat", "CntBase");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_Label = GetControllerAt(0);
        }
    }
}
