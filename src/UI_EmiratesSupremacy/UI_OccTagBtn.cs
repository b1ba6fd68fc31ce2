/*
 * Binding for the OccTagBtn button: a camp controller and content and count text fields, layered
 * on GButton's own construction.
 */
namespace UI_EmiratesSupremacy
{
    /// <summary>
    /// Binding of the OccTagBtn component of UI_EmiratesSupremacy.
    /// </summary>
    public class UI_OccTagBtn : FairyGUI.GButton
    {
        public FairyGUI.Controller m_campCtr;
        public FairyGUI.GTextField m_content;
        public FairyGUI.GTextField m_countText;
        public const string URL = "ui://5wa6r3o7n6efx";

        public static UI_OccTagBtn CreateInstance()
        {
            return (UI_OccTagBtn)FairyGUI.UIPackage.CreateObject("UI_EmiratesSupremacy", "OccTagBtn");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // The base construction runs first so that the controllers and children exist before
            // the indexed lookups below read them.
            base.ConstructFromXML(xml);

            m_campCtr = GetControllerAt(0);
            m_content = (FairyGUI.GTextField)GetChildAt(0);
            m_countText = (FairyGUI.GTextField)GetChildAt(1);
        }
    }
}
