/*
 * Binds the RefreshConfirmWindow of UI_Shop: title, tips and count texts, plus confirm, cancel and
 * a third button bound as m_DeleteRole. FairyGUI calls ConstructFromXML after building the window,
 * and the override fills these by child index.
 */
namespace UI_Shop
{
    /// <summary>
    /// Binding of the RefreshConfirmWindow component of UI_Shop.
    /// </summary>
    public class UI_RefreshConfirmWindow : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_DeleteRole;
        public FairyGUI.GButton m_cancelButton;
        public FairyGUI.GTextField m_count;
        public FairyGUI.GButton m_sureButton;
        public FairyGUI.GTextField m_tips;
        public FairyGUI.GTextField m_title;
        public const string URL = "ui://u7shq2panx159";

        public static UI_RefreshConfirmWindow CreateInstance()
        {
            return (UI_RefreshConfirmWindow)FairyGUI.UIPackage.CreateObject("UI_Shop", "RefreshConfirmWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The six children sit at indexes 0 to 5 in declaration order; the window has no
            // controllers.
            m_DeleteRole = (FairyGUI.GButton)GetChildAt(0);
            m_cancelButton = (FairyGUI.GButton)GetChildAt(1);
            m_count = (FairyGUI.GTextField)GetChildAt(2);
            m_sureButton = (FairyGUI.GButton)GetChildAt(3);
            m_tips = (FairyGUI.GTextField)GetChildAt(4);
            m_title = (FairyGUI.GTextField)GetChildAt(5);
        }
    }
}
