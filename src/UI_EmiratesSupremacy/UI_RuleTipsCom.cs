/*
 * Binding for RuleTipsCom, which exposes content and title text fields.
 */
namespace UI_EmiratesSupremacy
{
    /// <summary>
    /// Binding of the RuleTipsCom component of UI_EmiratesSupremacy.
    /// </summary>
    public class UI_RuleTipsCom : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_content;
        public FairyGUI.GTextField m_title;
        public const string URL = "ui://5wa6r3o7nvwct";

        public static UI_RuleTipsCom CreateInstance()
        {
            return (UI_RuleTipsCom)FairyGUI.UIPackage.CreateObject("UI_EmiratesSupremacy", "RuleTipsCom");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Fields are declared alphabetically but bound by index: content is child 0 and title
            // is child 1. If the two are swapped in the package, no cast fails, but each field
            // shows the other's text.
            m_content = (FairyGUI.GTextField)GetChildAt(0);
            m_title = (FairyGUI.GTextField)GetChildAt(1);
        }
    }
}
