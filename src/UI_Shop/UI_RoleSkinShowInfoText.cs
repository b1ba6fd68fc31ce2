/*
 * Binds the RoleSkinShowInfoText of UI_Shop: one title text and a quality controller.
 */
namespace UI_Shop
{
    /// <summary>
    /// Binding of the RoleSkinShowInfoText component of UI_Shop.
    /// </summary>
    public class UI_RoleSkinShowInfoText : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_qualityCon;
        public FairyGUI.GTextField m_title;
        public const string URL = "ui://u7shq2pandxib";

        public static UI_RoleSkinShowInfoText CreateInstance()
        {
            return (UI_RoleSkinShowInfoText)FairyGUI.UIPackage.CreateObject("UI_Shop", "RoleSkinShowInfoText");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller and child lookups each start at index 0.
            m_qualityCon = GetControllerAt(0);
            m_title = (FairyGUI.GTextField)GetChildAt(0);
        }
    }
}
