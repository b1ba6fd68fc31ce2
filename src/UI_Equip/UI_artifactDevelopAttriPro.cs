/*
 * Extends FairyGUI's GProgressBar with one extra child progress bar, taken from child index 0, so
 * two bars can be driven inside one component.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the artifactDevelopAttriPro component of UI_Equip.
    /// </summary>
    public class UI_artifactDevelopAttriPro : FairyGUI.GProgressBar
    {
        public FairyGUI.GProgressBar m_addAttriBar;
        public const string URL = "ui://q3eqp8vxng891";

        public static UI_artifactDevelopAttriPro CreateInstance()
        {
            return (UI_artifactDevelopAttriPro)FairyGUI.UIPackage.CreateObject("UI_Equip", "artifactDevelopAttriPro");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // Must run before GetChildAt, because the base call is what creates the children.
            base.ConstructFromXML(xml);

            m_addAttriBar = (FairyGUI.GProgressBar)GetChildAt(0);
        }
    }
}
